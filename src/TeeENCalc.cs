/*
 * Works out tee quantities from a Tee loaded through ConvertFrom. Each setter reads earlier
 * results, so they must run in order: thicknesses first, then effective thicknesses and inside
 * diameters, then ratios and design diameters.
 */
namespace Elements
{
    class TeeENCalc
    {
        //Толщины:
        private double ThkS{ get; set; }
        private double ThkB{ get; set; }

        //Эфф. Толщины
        private double eaThkS{ get; set; }
        private double eaThkB{ get; set; }

        //Внутр. диаметры:
        private double DIS{ get; set; }
        private double DIB{ get; set; }

        //Соотношения:
        private double ratioThk{ get; set; }
        private double ratioDI = 0;

        //Расчетный диаметр:
        private double degs{ get; set; }
        private double degb{ get; set; }

        Tee tee = new Tee();

        public TeeENCalc(Tee val)
        {
            tee.ConvertFrom(val);
        }

        void setThks()
        {
            this.ThkS = tee.Main_Stoutness;
        }
    
        void setThkb()
        {
            this.ThkB = tee.Branch_stoutness;
        }
    
        void setEaS()
        {
            // Subtracts three allowances: e.g. 10 - 1 - 0.5 - 1 = 7.5. Before setThks runs, ThkS
            // is still 0 and the result is negative.
            this.eaThkS = ThkS - tee.Main_CT - tee.Main_C_Tech - tee.CCOR;
        }
    
        void setEaB()
        {
            this.eaThkB = ThkB - tee.Branch_CT - tee.Branch_C_Tech - tee.CCORS;
        }
    
        void setDIS()
        {
            // With a diameter of 108 and a wall of 4, the inside diameter is 100.
            this.DIS = tee.Main_Diameter - 2 * ThkS;
        }
    
        void setDIB()
        {
            this.DIB = tee.Branch_diameter - 2 * ThkB;
        }
    
        void setrDI()
        {
            // Division of doubles: a zero DIS gives Infinity or NaN rather than an exception.
            this.ratioDI = DIB / DIS;
        }
        
        void setrThk()
        {
            this.ratioThk = ThkB / ThkS;
        }
    
        void setDegS()
        {
            // Uses the effective thickness, so setEaS must run first.
            this.degs = tee.Main_Diameter - eaThkS;
        }
        
        void setDegB()
        {
            this.degb = tee.Branch_diameter - eaThkB;
        }
    }
}
