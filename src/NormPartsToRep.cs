/*
 * Defines abstract string getters that a derived class implements, each returning one text
 * fragment; two of them take an AbstrElement so their text can depend on that element.
 */
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Класс, для формирования главы о методике расчета конкретного элемента
    /// </summary>

    internal abstract class NormPartsToRep

    {
        private string Part;

        /// <summary>
        /// Internal, so only classes in the same assembly can derive from this type.
        /// </summary>
        internal NormPartsToRep()
        {
        }
        
        /// <summary>
        /// Each getter is abstract with no default body, so a member added here must be implemented
        /// in every derived class before the code compiles.
        /// </summary>
        internal abstract string get3311_4221Part();
        internal abstract string get4322_4313Part();
        internal abstract string get4323_4317Part();
        internal abstract string get155_413Patr();
        internal abstract string get3311_4212Part();
        /// <summary>
        /// Receives the element, so the returned text can vary from element to element rather than
        /// being fixed for the derived class.
        /// </summary>
        internal abstract string get153_3329_4212Part(AbstrElement pipe);
        internal abstract string get3331_4229Part();
        internal abstract string get3313rdPart();
        internal abstract string get3314_4228_skPart();
        internal abstract string get153_3413_4212Part(AbstrElement pipe);
        internal abstract string get3411_4211Part();
        internal abstract string get3411_4212Part();
        internal abstract string get3421_4213Part();
        internal abstract string get4351_4314Part();
        internal abstract string get4315_6120Part();
        internal abstract string get4231Part();
        internal abstract string get4234Part();
        internal abstract string get3641_4236Part();
        internal abstract string get4363_43111Part();
        internal abstract string get__43110Part();
        internal abstract string get4363_4319Part();
        internal abstract string get4363_43113Part();
        internal abstract string get__43111Part();
        internal abstract string get__43114Part();
        internal abstract string get4363_4315Part();
        internal abstract string get4363_4316Part();
        internal abstract string get4363_4229Part();
        /// <summary>
        /// These two are named for symbols rather than parts, but they follow the same rule: every
        /// derived class must override them.
        /// </summary>
        internal abstract string getk4Symbol();
        internal abstract string getk1Symbol();
        internal abstract string get4233Part();
        internal abstract string get4235Part();
        internal abstract string get4232Part();
        internal abstract string get3311_4213Part();
        internal abstract string get4223Part();
        internal abstract string get4225Part();
        internal abstract string get4226Part();
    }
}
