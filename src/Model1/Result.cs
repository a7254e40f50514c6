using System.Collections.Generic;

namespace Obsalin.Model1
{
    public class Result
    {
        /// <summary>The leads of the run.</summary>
        public List<Lead> Datas { get; set; } = new List<Lead>();
    }
}
