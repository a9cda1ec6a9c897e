using System.Collections.Generic;

namespace Brarara
{
    /// <summary>
    /// Command-line style parser for "/key=value" tokens; other tokens are skipped. Surrounding
    /// double quotes are taken off a value. The first occurrence of a key wins, and the indexer
    /// gives null for a key that is absent.
    /// </summary>
    public class Arguments
    {
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

        public Arguments(string[] args)
        {
            foreach (string arg in args)
            {
                int equals = arg.IndexOf('=');
                if (equals < 2 || arg[0] != '/')
                {
                    continue;
                }

                string key = arg.Substring(1, equals - 1);
                if (!parameters.ContainsKey(key))
                {
                    parameters.Add(key, arg.Substring(equals + 1).Trim('"'));
                }
            }
        }

        public string this[string key]
        {
            get
            {
                string value;
                return parameters.TryGetValue(key, out value) ? value : null;
            }
        }
    }
}
