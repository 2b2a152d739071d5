/*
 * Element whose calculation members do nothing: Calculate returns 0, and the condition,
 * thickness-table, hydrotest, FED and technological-addition methods are empty, so it yields no
 * results or checks. Only DeepCopy, the setters and SetCalcInfo act.
 */
using System.Collections.Generic;

namespace Elements
{
    internal class Unknownelem: AbstrElement
    {
       
       
       

        public override void CalcCTech(double val)
        {
        }

        internal override double Calculate()
        {
            return 0;
        }

        internal override void CalcCondition(bool st)
        {
           
        }

        internal override void CalculateForFED()
        {
            
        }

        internal override void CheckFor3313RD(bool ch)
        {
            
        }

        /// <summary>
        /// val must be an Unknownelem or the as-cast yields null and MemberwiseClone throws; only
        /// CalcInfo gets its own dictionary.
        /// </summary>
        internal override AbstrElement DeepCopy(AbstrElement val)
        {
            Unknownelem k = new Unknownelem();
            Unknownelem v = val as Unknownelem;
            k = (Unknownelem)v.MemberwiseClone();
            if (v.CalcInfo != null)
            {
                XmlSerializableDictionary<string, string> map = new XmlSerializableDictionary<string, string>();
                foreach (KeyValuePair<string, string> node in v.CalcInfo)
                {
                    map.Add(node.Key, node.Value);
                }
                k.CalcInfo = map;
            }

            return k;
        }

        internal override void setAlstress(double value)
        {
            this.AlStress = value;
        }

        /// <summary>
        /// Keeps the caller's dictionary itself.
        /// </summary>
        internal override void SetCalcInfo(XmlSerializableDictionary<string, string> arr)
        {
            this.CalcInfo = arr;
        }

        internal override void SetResult(string res)
        {
            this.Error = res;
        }

        internal override void CalculateHtestPres()
        {

        }
    }
}
