/*
 * Builds a player LogObject holding a nested Position LogObject, then logs it with a string and a
 * number in one coloured call.
 */
using UnityEngine;
using static Assets.Scripts.Utilities.Utilits;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            var player = new LogObject();
            player.Properties.Add(new LogProperty { PropName = "Name", Value = "Ada" });
            var position = new LogObject();
            position.Properties.Add(new LogProperty { PropName = "X", Value = 3 });
            // A nested LogObject is written as an inner JSON object.
            player.Properties.Add(new LogProperty { PropName = "Position", Value = position });
            LogsDesignManager.Log(new Color32(0, 200, 83, 255), "Player joined", 42, player);
        }
    }
}
