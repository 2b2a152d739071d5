namespace Elements.NormParts
{
    /// <summary>
    /// Holds no fields; an instance acts only as a table of constants, chosen by which override the
    /// caller invokes.
    /// </summary>
    class RDParts : NormPartsToRep
    {
        internal override string get3314_4228_skPart()
        {
            return "3.3.1.4";
        }

        internal RDParts() : base() { }

        internal override string get3311_4221Part()
        {
            return "3.3.1.1";
        }

        internal override string get155_413Patr()
        {
            return "1.5.5";
        }

        internal override string get3311_4212Part()
        {
            return "3.3.1.1";
        }

        internal override string get3331_4229Part()
        {
            return "3.3.3.1";
        }

        internal override string get3411_4211Part()
        {
            return "3.4.1.1";
        }

        internal override string get3411_4212Part()
        {
            return "3.4.1.1";
        }

        internal override string get3421_4213Part()
        {
            return "3.4.2.1";
        }

        internal override string get4351_4314Part()
        {
            return "4.3.5.1";
        }

        /// <summary>
        /// Returns null instead of a section number, as do get__43110Part, get__43111Part and
        /// get__43114Part; code reading these results has to allow for null.
        /// </summary>
        internal override string get4315_6120Part()
        {
            return null;
        }

        internal override string get4363_43111Part()
        {
            return "4.3.6.3";
        }

        internal override string get__43110Part()
        {
            return null;
        }

        internal override string get4363_4319Part()
        {
            return "4.3.6.3";
        }

        internal override string get4363_43113Part()
        {
            return "4.3.6.3";
        }

        internal override string get__43111Part()
        {
            return null;
        }

        internal override string get__43114Part()
        {
            return null;
        }

        internal override string get4363_4315Part()
        {
            return "4.3.6.3";
        }

        internal override string get4363_4316Part()
        {
            return "4.3.6.3";
        }

        internal override string get4363_4229Part()
        {
            return "4.3.6.3";
        }

        internal override string get4234Part()
        {
            return "3.6.1.1";
        }

        /// <summary>
        /// The symbol getters return label text rather than a dotted section number.
        /// </summary>
        internal override string getk4Symbol()
        {
            return "K/K0";
        }

        internal override string getk1Symbol()
        {
            return "K1";
        }

        internal override string get4231Part()
        {
            return "3.6.1.1";
        }
        internal override string get4233Part()
        {
            return "3.6.1.1";
        }
        internal override string get4235Part()
        {
            return "3.6.1.1";
        }
        internal override string get4232Part()
        {
            return "3.6.1.1";
        }
        internal override string get3313rdPart()
        {
            return "3.3.1.3";
        }
        internal override string get3641_4236Part()
        {
            return "3.6.4.1";
        }
        /// <summary>
        /// The pipe argument is not read, and this result is not a bare number: it already carries
        /// the "п." prefix and joins two sections with a comma.
        /// </summary>
        internal override string get153_3413_4212Part(AbstrElement pipe)
        {
            return "п.1.5.3, п.3.4.1.3";
        }

        internal override string get153_3329_4212Part(AbstrElement pipe)
        {
            return "п.1.5.3, п.3.3.2.9";
        }

        internal override string get3311_4213Part()
        {
            return "3.3.1.1";
        }

        internal override string get4223Part()
        {
            return "3.3.2.1";
        }

        internal override string get4225Part()
        {
            return "3.3.2.2";
        }

        internal override string get4226Part()
        {
            return "3.3.2.3";
        }

        /// <summary>
        /// The 4322 and 4323 prefixes match the dotted sections returned here and in
        /// get4323_4317Part.
        /// </summary>
        internal override string get4322_4313Part()
        {
            return "4.3.2.2";
        }

        internal override string get4323_4317Part()
        {
            return "4.3.2.3";
        }
    }
}
