/*
 * Splits raw arguments into named switches and positional values, taking them in order. A plain
 * value with no switch pending becomes positional. Otherwise the argument is split into prefix,
 * name and value, and a name without a value waits for the next argument, which is taken whole
 * unless it is another switch. A pending name that never gets a value is stored as "true".
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace PublicDomain.Utility
{
	/// <summary>
	/// Handles command line arguments like
	///    
	///     program /arg value /arg2 "value"
	///     program -arg1 value -arg2 "value"
	///     program --arg1 "value 1" --arg2 "value 2"
	/// </summary>
	public class CommandLineArguments
	{
		/// <summary>
		/// Keys are case-insensitive. When a name repeats, the first value stored wins, because
		/// every add first checks ContainsKey.
		/// </summary>
		StringDictionary namedParameters = new StringDictionary();
		ArrayList unnamedParameters = new ArrayList();

		/// <summary>
		/// Initializes a new instance of the Command Line Arguments class.
		/// </summary>
		/// <param name="args">The arguments array passed to main.</param>
		public CommandLineArguments(string[] args)
		{
			// This regular expression separates the argument into
			// three pieces. The argument typically starts with
			// one or two '-' followed by the parameter name,
			// followed by a '=' or ':' and then the value specified

			Regex splitter = new Regex(@"^-{1,2}|^/|=|:",
				RegexOptions.IgnoreCase|RegexOptions.Compiled);

			// This regular expression matches the value specified
			// to the argument to see if it is enclosed in
			// quotes, and if so it removes the quotes
			Regex remover = new Regex(@"^['""]?(.*?)['""]?$",
				RegexOptions.IgnoreCase|RegexOptions.Compiled);

			string paramName = null;
			
			foreach (string arg in args)
			{
                // Use the indexer to retrieve the undnamed parameters
                if (paramName == null && !arg.StartsWith("-") && !arg.StartsWith("/"))
                {
                    unnamedParameters.Add(arg);
                    continue;
                }

				// Examples: "-locale" splits into "" and "locale"; "--locale=en-US" into "",
				// "locale" and "en-US"; "en-US" has no separator and stays one part. The limit of
				// three keeps later colons in the value, so "/in:C:\a" yields the value "C:\a". The
				// value of a pending name, such as "C:\a" or "-5" after "/in", is taken whole.
				string[] parts = paramName != null && (!arg.StartsWith("-") && !arg.StartsWith("/") || Regex.IsMatch(arg, @"^-\d")) ? new string[] { arg } : splitter.Split(arg, 3);
				switch(parts.Length)
				{
					case 1:
                        if (paramName == null)
                        {
                            continue;
                        }

						//Found a value without argument. If there is a
						// pending argument, save it.
						if (!namedParameters.ContainsKey(paramName))
						{
							parts[0] = 
								remover.Replace(parts[0], "$1");

							namedParameters.Add(paramName, parts[0]);
						}
						paramName = null;
						break;
					case 2:
						// Found a switch without a value;
						// the last command line argument had no value,
						// store it as an argument anyway
                        if (paramName != null && !namedParameters.ContainsKey(paramName))
						{
							namedParameters.Add(paramName, "true");
                        }
						paramName = parts[1];
						break;
					case 3:
						// last command line argument had no value,
						// store it as an argument anyway
                        if (paramName != null && !namedParameters.ContainsKey(paramName))
						{
							namedParameters.Add(paramName, "true");
						}
						paramName = parts[1];
						// Found both Argument and a switch
						if (!namedParameters.ContainsKey(paramName))
						{
							parts[2] = 
								remover.Replace(parts[2], "$1");

							namedParameters.Add(paramName, parts[2]);
						}
						paramName = null;
						break;
					default:
						break;
				}
			}

            // last command line argument had no value, store it as an argument
            if (paramName != null && !namedParameters.ContainsKey(paramName))
            {
                namedParameters.Add(paramName, "true");
            }
		}

		/// <summary>
		/// Retrieve the value of a named parameter.
		/// </summary>
		/// <param name="name">The parameter name.</param>
		/// <returns>The parameter value.</returns>
		public string this[string name]
		{
			get
			{
                // Returns null for a name that was never given, which is how Main tests whether a
                // switch is present.
                return namedParameters[name];
			}
		}

        public string this[int index]
        {
            get
            {
                // Returns null past the end, so reading index 1 with only one positional value
                // gives null rather than throwing.
                return (string)(
                    index < unnamedParameters.Count ? unnamedParameters[index] : null);
            }
        }

        public int PositionalArgCount
        {
            get
            {
                return unnamedParameters.Count;   
            }
        }
	}
}
