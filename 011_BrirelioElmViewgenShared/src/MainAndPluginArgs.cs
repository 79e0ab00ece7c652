/*
 * Holds the main program's and a plugin's argument arrays, both starting empty, and answers exact,
 * case-sensitive membership checks over each.
 */
using System;

namespace Brirelio.Elm.Viewgen.Shared
{
    public class MainAndPluginArgs
    {
        public string[] MainArgs;
        public string[] PluginArgs;

        public MainAndPluginArgs()
        {
            this.PluginArgs = new string[0];
            this.MainArgs = new string[0];
        }

        public bool MainArgsContains(string value)
        {
            // Linear scan with ordinal string.Equals, e.g. "-V" does not match "-v".
            foreach(string s in MainArgs)
            {
                if (s.Equals(value))
                {
                    return true;
                }
            }
            return false;
        }

        public bool PluginArgsContains(string value)
        {
            foreach (string s in PluginArgs)
            {
                if (s.Equals(value))
                {
                    return true;
                }
            }
            return false;
        }



    }
}
