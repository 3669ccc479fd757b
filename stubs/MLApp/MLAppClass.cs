// Stands in for MATLAB's COM automation server (MLApp), which these machines lack: each
// MLAppClass keeps one GNU Octave session (octave-cli), which runs the MATLAB code it is given.
using System.Collections.Generic;
using System.Diagnostics;

namespace MLApp
{
    public class MLAppClass
    {
        private const string Done = "<<MLApp done>>";
        private readonly Process mOctave;

        public MLAppClass()
        {
            mOctave = Process.Start(new ProcessStartInfo("octave-cli", "--quiet --interactive --no-line-editing")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            Execute("PS1(''); PS2('');");
        }

        /// <summary>
        /// Returns nothing in this stub, unlike MATLAB's Execute, which returns the command's
        /// output.
        /// </summary>
        public void Execute(string code)
        {
            Run(code);
        }

        public string GetCharArray(string name, string workspace)
        {
            return string.Join("\n", Run("disp(evalin('" + workspace + "', '" + name + "'));"));
        }

        // Runs the code and returns the lines it printed, up to the line that says it is done.
        private List<string> Run(string code)
        {
            mOctave.StandardInput.Write(code + "\nprintf('%s\\n', '" + Done + "'); fflush(stdout);\n");
            mOctave.StandardInput.Flush();
            List<string> lines = new List<string>();
            string line;
            while (!(line = mOctave.StandardOutput.ReadLine()).EndsWith(Done)) lines.Add(line);
            return lines;
        }
    }
}
