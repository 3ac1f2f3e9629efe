/*
 * Holds one storage site as an index and a name, with no logic beyond reading and writing those
 * two fields.
 */
using System;
using DataEntity;

namespace DataEntity
{
    public class Stock
    {
        private int _index;             //仓库编号
        private string _name;           //仓库名称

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
