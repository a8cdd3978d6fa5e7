/*
 * A plain container that MainForm reads from and writes to Settings.xml with XmlSerializer,
 * holding the three chosen folders, the classes offered in the grid's drop-down and the class new
 * items start with.
 */
namespace StarcraftItemCreator
{
    using System.Collections.Generic;

    public class Settings
    {
        private List<string> _Classes = new List<string>();

        public Settings()
        {
        }

        public string DefaultClass = "Item";

        public string GameDataDirectory
        {
            get;
            set;
        }

        public string IconDirectory
        {
            get;
            set;
        }

        public string TextDirectory
        {
            get;
            set;
        }

        public List<string> Classes
        {
            get
            {
                return _Classes;
            }
            set
            {
                _Classes = value;
            }
        }
    }
}
