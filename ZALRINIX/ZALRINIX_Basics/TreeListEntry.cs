/*
 * Describes one tree-list row: its caption, how the second column is aligned, whether an editor is
 * offered, which group it belongs to and an optional initial value. Both constructors leave
 * InitialValue null. The parameterless one builds an editable building row with an empty caption.
 */
using DevExpress.Utils;

namespace ZALRINIX
{
    public class TreeListEntry
    {
        /// <summary>
        /// The aliases below share their numbers with the first five members, for example text and
        /// finiteExpandable both equal 3. Code comparing Type cannot tell them apart, and
        /// Enum.ToString may return any name that shares a value.
        /// </summary>
        public enum entryType
        {
            building = 0,
            earthquake = 1,
            wind = 2,
            gridParams = 3,
            calcParams = 4,
            // the names the FE norms (DIN4149_DIN1053_100_3D, DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM) give the same groups:
            // DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM marks the rows that DIN4149_DIN1053_100_3D marks text (mesh rows)
            // and numerical (calculation rows) as finiteExpandable and calcExpandable
            normal = building,
            eqExpandable = earthquake,
            windExpandable = wind,
            finiteExpandable = gridParams,
            text = gridParams,
            calcExpandable = calcParams,
            numerical = calcParams,
        }

        private string _description;
        private HorzAlignment _hAlign2ndCol;
        private bool _showEditor;
        private entryType _type;
        /// <summary>
        /// Filled only through the property, so an entry starts with null here.
        /// </summary>
        private object _initialValue;

        public TreeListEntry()
        {
            _description = string.Empty;
            _hAlign2ndCol = HorzAlignment.Default;
            _showEditor = true;
            _type = entryType.building;
            _initialValue = null;
        }

        public TreeListEntry(string descr, HorzAlignment a, bool showedit, entryType t)
        {
            _description = descr;
            _hAlign2ndCol = a;
            _showEditor = showedit;
            _type = t;
            _initialValue = null;
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public HorzAlignment HAlign2ndCol
        {
            get { return _hAlign2ndCol; }
            set { _hAlign2ndCol = value; }
        }

        public bool ShowEditor
        {
            get { return _showEditor; }
            set { _showEditor = value; }
        }

        public entryType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public object InitialValue
        {
            get { return _initialValue; }
            set { _initialValue = value; }
        }
    }
}
