/*
 * Holds one material category as an index and a name, with no logic beyond reading and writing the
 * two fields.
 */
using System;

namespace DataEntity
{
    public class Category
    {
        private int _index;
        private string _name;

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
