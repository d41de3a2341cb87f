/*
 * Splits two resource path strings, one for each end of a dependency, into key/value dictionaries
 * that the two properties expose. Parse failures never reach the caller; they leave an empty
 * dictionary instead.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace DocuBoard.BL.HyperV
{
    internal sealed class HVDependency
    {
        private Dictionary<string, string> antecedentProperties;
        private Dictionary<string, string> dependentProperties;

        public Dictionary<string, string> AntecedentProperties
        {
            get
            {
                return this.antecedentProperties;
            }
        }

        public Dictionary<string, string> DependentProperties
        {
            get
            {
                return this.dependentProperties;
            }
        }

        /// <summary>
        /// Both strings must be non-empty before either is parsed. If either one is null or empty,
        /// both dictionaries stay empty.
        /// </summary>
        public HVDependency(string antecedent, string dependent)
        {
            this.antecedentProperties = new Dictionary<string, string>();
            this.dependentProperties = new Dictionary<string, string>();
            try
            {
                if (!string.IsNullOrEmpty(antecedent) && !string.IsNullOrEmpty(dependent))
                {
                    this.antecedentProperties = this.ParseResourcePath(antecedent);
                    this.dependentProperties = this.ParseResourcePath(dependent);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Expects text shaped like server:instance.key=value,key=value. For
        /// host:Cls.Name="a",Id="b" it yields ServerName=host, InstanceID=Cls, Name=a and Id=b. A
        /// missing ':' or '.' makes Substring receive -1 and throw. A repeated key makes Add throw.
        /// Both cases land in the catch and return an empty dictionary.
        /// </summary>
        private Dictionary<string, string> ParseResourcePath(string text)
        {
            Dictionary<string, string> result;
            try
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(text))
                {
                    int startIndex = text.IndexOf(':');
                    dictionary.Add("ServerName", text.Substring(0, startIndex));
                    startIndex++;
                    string rest = text.Substring(startIndex, text.Length - startIndex);
                    startIndex = rest.IndexOf(".");
                    dictionary.Add("InstanceID", rest.Substring(0, startIndex));
                    startIndex++;
                    rest = rest.Substring(startIndex, rest.Length - startIndex);
                    string[] pairs = rest.Split(new char[]
                    {
                        ','
                    });
                    // Pieces without '=' are skipped. Where a piece holds several '=', only the
                    // text between the first and second becomes the value, and double quotes are
                    // stripped from it.
                    for (int i = 0; i < pairs.Length; i++)
                    {
                        string[] keyAndValue = pairs[i].Split(new char[]
                        {
                            '='
                        });
                        if (keyAndValue.Length > 1)
                        {
                            dictionary.Add(keyAndValue[0], keyAndValue[1].Replace("\"", ""));
                        }
                    }
                    result = dictionary;
                    return result;
                }
                result = dictionary;
            }
            catch
            {
                result = new Dictionary<string, string>();
            }
            return result;
        }
    }
}
