/*
 * A mutable record holding eleven values: three integers, one timestamp, five strings and two
 * decimals. Each value sits in a private field behind a matching get/set property, and no accessor
 * checks or changes the value passed through it.
 */
using System;
namespace model
{
    public class prosDetails
    {
        private int _id;
        private int _pid;
        private int _sid;
        private DateTime _addtime;
        private string _pname;
        private string _pdes;
        private decimal _sprice;
        private decimal _mprice;
        private string _pcontent;
        private string _pcs;
        private string _pbz;

        /// <summary>
        /// A new instance starts with integers and decimals at zero, Addtime at DateTime.MinValue
        /// and every string null.
        /// </summary>
        public prosDetails() { }

        public int Id { get { return _id; } set { _id = value; } }
        public int Pid { get { return _pid; } set { _pid = value; } }
        public int Sid { get { return _sid; } set { _sid = value; } }
        public DateTime Addtime { get { return _addtime; } set { _addtime = value; } }
        public string Pname { get { return _pname; } set { _pname = value; } }
        public string Pdes { get { return _pdes; } set { _pdes = value; } }
        /// <summary>
        /// Neither price setter limits sign or scale, so negative or zero amounts are stored as
        /// given.
        /// </summary>
        public decimal Sprice { get { return _sprice; } set { _sprice = value; } }
        public decimal Mprice { get { return _mprice; } set { _mprice = value; } }
        public string Pcontent { get { return _pcontent; } set { _pcontent = value; } }
        public string Pcs { get { return _pcs; } set { _pcs = value; } }
        public string Pbz { get { return _pbz; } set { _pbz = value; } }
    }
}
