/*
 * Supplies one concrete set of answers for the NormPartsToRep contract, where each override
 * returns a fixed dotted string, or null in one case. No state is held and no argument is read, so
 * calls can come in any order and repeat freely. Several members share a value, and get4225Part
 * and get4226Part reach theirs by calling get4223Part, so those three stay equal. PNAEParts
 * overrides the same members with a different set of strings, so code holding a NormPartsToRep
 * gets one set or the other depending on which subclass it was given.
 */
namespace Elements.NormParts
{
    class GOSTPart : NormPartsToRep
    {
        internal override string get3311_4221Part()
        {
            return ("5.2.1");
        }

        internal override string get155_413Patr()
        {
            return ("4.3.1");
        }

        internal override string get3311_4212Part()
        {
            return ("5.2.2");
        }

        internal override string get3331_4229Part()
        {
            return ("5.2.8");
        }

        internal override string get3411_4211Part()
        {
            return ("5.1.1");
        }

        internal override string get3411_4212Part()
        {
            // Gives the same 5.2.2 as get3311_4212Part, so these two members cannot be told apart
            // by their result under this subclass.
            return ("5.2.2");
        }

        internal override string get3421_4213Part()
        {
            return ("5.1.3");
        }

        internal override string get4351_4314Part()
        {
            return ("6.1.4");
        }

        internal override string get4315_6120Part()
        {
            return ("6.1.20");
        }

        internal override string get4363_43111Part()
        {
            return ("6.1.12");
        }

        internal override string get__43110Part()
        {
            return ("6.1.10");
        }

        internal override string get4363_43113Part()
        {
            return ("6.1.14");
        }

        internal override string get__43111Part()
        {
            // Matches get4363_43111Part, both giving 6.1.12.
            return ("6.1.12");
        }

        internal override string get__43114Part()
        {
            return ("6.1.18");
        }

        internal override string get4363_4315Part()
        {
            return ("6.1.6");
        }

        internal override string get4363_4316Part()
        {
            return ("6.1.7");
        }

        internal override string get4363_4229Part()
        {
            return ("5.2.8");
        }

        internal override string get4234Part()
        {
            return ("5.3.3");
        }

        internal override string getk4Symbol()
        {
            return ("K4");
        }

        internal override string getk1Symbol()
        {
            // The k1 symbol is a plain lowercase x, while getk4Symbol gives K4; PNAEParts returns
            // the same pair.
            return ("x");
        }

        internal override string get4231Part()
        {
            return ("5.3.3");
        }

        internal override string get4233Part()
        {
            return ("5.3.5");
        }

        internal override string get4235Part()
        {
            return ("5.3.4");
        }

        internal override string get4232Part()
        {
            return ("5.3.2");
        }

        internal override string get3313rdPart()
        {
            // Returns null instead of a string, so any caller using this result has to cope with a
            // missing value; PNAEParts does the same.
            return null;
        }

        internal override string get3641_4236Part()
        {
            return ("5.3.5");
        }

        /// <summary>
        /// The pipe argument is never read, so the result is 5.2.2 for any element, null included,
        /// just as in get153_3329_4212Part.
        /// </summary>
        internal override string get153_3413_4212Part(AbstrElement pipe)
        {
            return ("5.2.2");
        }

        internal override string get153_3329_4212Part(AbstrElement pipe)
        {
            return ("5.2.2");
        }

        internal override string get3311_4213Part()
        {
            return ("5.1.3");
        }

        internal override string get4363_4319Part()
        {
            // Shares 6.1.10 with get__43110Part.
            return ("6.1.10");
        }

        internal override string get3314_4228_skPart()
        {
            return ("5.2.7");
        }

        internal override string get4223Part()
        {
            return ("5.2.3");
        }

        /// <summary>
        /// Calls get4223Part instead of repeating the literal, so changing get4223Part also changes
        /// this result and get4226Part's.
        /// </summary>
        internal override string get4225Part()
        {
            return get4223Part();
        }

        internal override string get4226Part()
        {
            return get4223Part();
        }

        internal override string get4322_4313Part()
        {
            return ("6.1.3");
        }

        internal override string get4323_4317Part()
        {
            return ("6.1.8");
        }
    }
}
