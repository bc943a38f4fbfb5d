// Replacement for the maker's Scrabler script runner, which can't be had. A script is a file of C#
// statements in which each defined constant stands for the expression at the same index of the
// defined values; it is compiled in memory and run.
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.CSharp;

namespace Scrabler
{
    public class ScrablerCore
    {
        public static CompilerParameters cp = new CompilerParameters(new string[] { "System.dll", "System.Windows.Forms.dll",
            "System.Drawing.dll", "System.Data.dll", typeof(ScrablerCore).Assembly.Location }) { GenerateInMemory = true };
        public static string[] definedConstants = new string[0];
        public static string[] definedValues = new string[0];

        /// <summary>
        /// Runs the script in the namespace of the form's class, so that the program's own types
        /// resolve. A script that does not compile throws with the first error.
        /// </summary>
        public void ReadScript(string path, Form form)
        {
            string body = File.ReadAllText(path);
            if (definedConstants.Length > 0)
            {
                body = Regex.Replace(body, @"\b(" + string.Join("|", Array.ConvertAll(definedConstants, Regex.Escape)) + @")\b",
                    m => definedValues[Array.IndexOf(definedConstants, m.Value)]);
            }
            string space = form != null ? form.GetType().Namespace : null;
            string code = "using System; using System.Drawing; using System.Windows.Forms;\n"
                + (space != null ? "namespace " + space + " {\n" : "")
                + "public static class ScrablerScript { public static void Run() {\n" + body + "\n} }\n"
                + (space != null ? "}" : "");
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(cp, code);
            if (results.Errors.HasErrors)
            {
                throw new InvalidOperationException(path + ": " + results.Errors[0]);
            }
            results.CompiledAssembly.GetType((space != null ? space + "." : "") + "ScrablerScript").GetMethod("Run").Invoke(null, null);
        }
    }
}
