/*
 * Pairs enum values with display text: DescList holds a Type and its list of EnumDesc entries, and
 * each EnumDesc shows its text through ToString and counts as equal to another only when both the
 * enum value and the text match.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    public class DescList
    {
        public Type t;
        public List<EnumDesc> descList = new List<EnumDesc>();
    }

    public class EnumDesc
    {
        public System.Enum e;
        public string desc = "";

        public EnumDesc() { }

        public EnumDesc(System.Enum e, string desc)
        {
            this.e = e;
            this.desc = desc;
        }

        public override string ToString()
        {
            return desc;
        }
        public override bool Equals(object obj)
        {
            try
            {
                if (obj is EnumDesc)
                {
                    // object.Equals also accepts null on either side, so two entries with null
                    // values and the same text count as equal.
                    if (object.Equals(((EnumDesc)obj).e, this.e) && ((EnumDesc)obj).desc == this.desc)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
