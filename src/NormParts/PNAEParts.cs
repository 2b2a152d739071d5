using Elements.NormParts;

namespace Elements.NormParts
{
    class PNAEParts : NormPartsToRep
    {
        internal override string get3314_4228_skPart()
        {
            return ("4.2.2.8");
        }

        internal override string get3311_4221Part()
        {
            return ("4.2.2.1");
        }

        internal override string get155_413Patr()
        {
            return ("4.1.3");
        }

        internal override string get3311_4212Part()
        {
            return ("4.2.1.2");
        }

        internal override string get3331_4229Part()
        {
            return ("4.2.2.9");
        }

        internal override string get3411_4211Part()
        {
            return ("4.2.1.1");
        }

        internal override string get3411_4212Part()
        {
            return ("4.2.1.2");
        }

        internal override string get3421_4213Part()
        {
            return ("4.2.1.3");
        }

        internal override string get4351_4314Part()
        {
            return ("4.3.1.4");
        }

        internal override string get4315_6120Part()
        {
            return ("4.3.1.5");
        }

        internal override string get4363_43111Part()
        {
            return ("4.3.1.11");
        }

        internal override string get__43110Part()
        {
            return ("4.3.1.10");
        }

        internal override string get4363_4319Part()
        {
            return ("4.3.1.9");
        }

        internal override string get4363_43113Part()
        {
            return ("4.3.1.13");
        }

        internal override string get__43111Part()
        {
            // Matches get4363_43111Part, both giving 4.3.1.11.
            return ("4.3.1.11");
        }

        internal override string get__43114Part()
        {
            return ("4.3.1.14");
        }

        internal override string get4363_4315Part()
        {
            return ("4.3.1.5");
        }

        internal override string get4363_4316Part()
        {
            return ("4.3.1.6");
        }

        internal override string get4363_4229Part()
        {
            return ("4.2.2.9");
        }

        internal override string get4234Part()
        {
            return ("4.2.3.4");
        }

        internal override string getk4Symbol()
        {
            return ("K4");
        }

        internal override string getk1Symbol()
        {
            // The k1 and k4 symbols here are the same x and K4 that GOSTPart returns.
            return ("x");
        }

        internal override string get4231Part()
        {
            return ("4.2.3.1");
        }

        internal override string get4233Part()
        {
            return ("4.2.3.3");
        }

        internal override string get4235Part()
        {
            return ("4.2.3.5");
        }

        internal override string get4232Part()
        {
            return ("4.2.3.2");
        }

        internal override string get3313rdPart()
        {
            // Returns null rather than a string, so this member yields no value under this
            // subclass either.
            return null;
        }

        internal override string get3641_4236Part()
        {
            return ("4.2.3.6");
        }

        internal override string get153_3413_4212Part(AbstrElement pipe)
        {
            // The pipe argument is ignored, so every element, or null, gives 4.2.1.2.
            return ("4.2.1.2");
        }

        internal override string get153_3329_4212Part(AbstrElement pipe)
        {
            return ("4.2.1.2");
        }

        internal override string get3311_4213Part()
        {
            return ("4.2.1.3");
        }

        internal override string get4223Part()
        {
            return ("4.2.2.3");
        }

        internal override string get4225Part()
        {
            // A literal of its own, not a call to get4223Part, so editing get4223Part leaves this
            // result unchanged.
            return ("4.2.2.5");
        }

        internal override string get4226Part()
        {
            return ("4.2.2.6");
        }

        internal override string get4322_4313Part()
        {
            return ("4.3.1.3");
        }

        internal override string get4323_4317Part()
        {
            return ("4.3.1.7");
        }
    }
}
