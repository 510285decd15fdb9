/*
 * Checks LogsDesignManager.Log by capturing console text, where the Debug.Log stub writes, and
 * comparing it with colour-tagged JSON. The cases cover plain values, LogObject property lists
 * with null and nested entries, a self-referencing list, and LogObjectConverter refusing to read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static Assets.Scripts.Utilities.Utilits;

namespace Tests
{
    public class LogsDesignManagerTests
    {
        private static string Capture(params object[] logs)
        {
            var output = new StringWriter();
            // Debug.Log writes through Console, so redirecting Console.Out captures everything Log
            // emits.
            Console.SetOut(output);
            LogsDesignManager.Log(new Color32(255, 0, 16, 255), logs);
            return output.ToString();
        }

        [Fact]
        public void LogWritesEachValueAsJsonInTheCallersColour()
        {
            // Each value takes its own line: null bare, strings quoted, objects indented two
            // spaces.
            Assert.Equal("<color=#FF0010>null\n\"text\"\n42\n{\n  \"Name\": \"a\"\n}\n</color>\n",
                Capture(null, "text", 42, new { Name = "a" }));
        }

        [Fact]
        public void LogObjectIsWrittenAsItsProperties()
        {
            var child = new LogObject();
            child.Properties.Add(new LogProperty { PropName = "Level", Value = 2 });
            var root = new LogObject();
            root.Properties.Add(new LogProperty { PropName = "Missing", Value = null });
            root.Properties.Add(new LogProperty { PropName = "Child", Value = child });
            Assert.Equal("<color=#FF0010>{\n  \"Missing\": null,\n  \"Child\": {\n    \"Level\": 2\n  }\n}\n</color>\n",
                Capture(root));
        }

        [Fact]
        public void ReferenceLoopIsSkipped()
        {
            var list = new List<object>();
            list.Add(list);
            // The list's only element is the list itself, so that entry is dropped, leaving an
            // empty array.
            Assert.Equal("<color=#FF0010>[]\n</color>\n", Capture(list));
        }

        [Fact]
        public void ConverterDoesNotRead()
        {
            Assert.Throws<NotSupportedException>(() => new LogObjectConverter().ReadJson(null, typeof(LogObject), null, null));
        }
    }
}
