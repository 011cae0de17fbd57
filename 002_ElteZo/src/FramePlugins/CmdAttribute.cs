/*
 * An attribute that carries a command name, which GetCammand compares with a binder's Cammand
 * string.
 */
using System;

namespace FramePlugins
{
    public class CmdAttribute : Attribute
    {
        private string _name { get; set; }
        public CmdAttribute(string cmdName)
        {
            _name = cmdName;
        }

        public string CmdName
        {
            get { return _name; }
        }
    }
}
