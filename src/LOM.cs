using System;

namespace solmetix
{
    /// <summary>
    /// The management processor: its type as the device reports it ("iLO", "iLO2", "iLO4"...) and
    /// its generation number.
    /// </summary>
    public class LOM
    {
        public string mpType;
        public int iloGenNumber;

        public LOM(string type)
        {
            mpType = type;
            // "iLO" has no number: it is the first generation.
            string digits = new string(Array.FindAll((type ?? "").ToCharArray(), Char.IsDigit));
            iloGenNumber = digits.Length > 0 ? Convert.ToInt32(digits) : 1;
        }
    }
}
