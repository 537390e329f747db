/*
 * Holds one set of pet treasure settings as eight plain integers. Each property reads and writes
 * its backing field directly, with no checks. Any int is stored exactly as given, including zero
 * and negative values, and IsSpecial is an int rather than a bool.
 */
using System;
using Util;


namespace MasterServerLib
{
    /// <summary>
    /// This class has no behaviour of its own; every rule about what these values mean sits with
    /// the code that fills and reads them.
    /// </summary>
    public class PetTreasureModel
    {
        private int id;
        private int num;
        private int type;
        private int chance;
        private int isSpecial;
        private int openLevel;
        private int openVipLv;
        private int openJobLv;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int Num
        {
            get { return num; }
            set { num = value; }
        }
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public int Chance
        {
            get { return chance; }
            set { chance = value; }
        }
        public int IsSpecial
        {
            get { return isSpecial; }
            set { isSpecial = value; }
        }
        public int OpenLevel
        {
            get { return openLevel; }
            set { openLevel = value; }
        }
        public int OpenVipLv
        {
            get { return openVipLv; }
            set { openVipLv = value; }
        }
        public int OpenJobLv
        {
            get { return openJobLv; }
            set { openJobLv = value; }
        }
    }
}
