using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Elements.Errors
{
    // Класс с сообщениями
    /// <summary>
    ///   Класс со строками из файла ресурсов
    ///   Строгая типизация получена, например, с помощью StronglyTypedResourceBuilder.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class ResErrors
    {
        private static ResourceManager resourceMan;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResErrors()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    var temp = new ResourceManager("Elements.Errors.ResErrors", typeof(ResErrors).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture { get; set; }

        internal static string badloadstrs => ResourceManager.GetString("badloadstrs", Culture);

        internal static string calcer => ResourceManager.GetString("calcer", Culture);

        internal static string choosemtype => ResourceManager.GetString("choosemtype", Culture);

        internal static string comexcfoxit => ResourceManager.GetString("comexcfoxit", Culture);

        internal static string DaLessDs => ResourceManager.GetString("DaLessDs", Culture);

        internal static string dbwerr => ResourceManager.GetString("dbwerr", Culture);

        internal static string DLessBrD => ResourceManager.GetString("DLessBrD", Culture);

        internal static string DlessD0 => ResourceManager.GetString("DlessD0", Culture);

        internal static string empf => ResourceManager.GetString("empf", Culture);

        internal static string empnormcom => ResourceManager.GetString("empnormcom", Culture);

        internal static string empproj => ResourceManager.GetString("empproj", Culture);

        internal static string empprojn => ResourceManager.GetString("empprojn", Culture);

        internal static string endSlessSn => ResourceManager.GetString("endSlessSn", Culture);

        internal static string EordbendLessC => ResourceManager.GetString("EordbendLessC", Culture);

        internal static string errbdextr => ResourceManager.GetString("errbdextr", Culture);

        internal static string errc12 => ResourceManager.GetString("errc12", Culture);

        internal static string errfolder => ResourceManager.GetString("errfolder", Culture);

        internal static string errgridbind => ResourceManager.GetString("errgridbind", Culture);

        internal static string errgridcr => ResourceManager.GetString("errgridcr", Culture);

        internal static string errload => ResourceManager.GetString("errload", Culture);

        internal static string errreg => ResourceManager.GetString("errreg", Culture);

        internal static string errreload => ResourceManager.GetString("errreload", Culture);

        internal static string errSmin => ResourceManager.GetString("errSmin", Culture);

        internal static string fileIObad1 => ResourceManager.GetString("fileIObad1", Culture);

        internal static string fileIObad2 => ResourceManager.GetString("fileIObad2", Culture);

        internal static string filenotf => ResourceManager.GetString("filenotf", Culture);

        internal static string incorval => ResourceManager.GetString("incorval", Culture);

        internal static string incorval1 => ResourceManager.GetString("incorval1", Culture);

        internal static string invalidangle => ResourceManager.GetString("invalidangle", Culture);

        internal static string invalidCode => ResourceManager.GetString("invalidCode", Culture);

        internal static string invelbtype => ResourceManager.GetString("invelbtype", Culture);

        internal static string invform => ResourceManager.GetString("invform", Culture);

        internal static string invformbd => ResourceManager.GetString("invformbd", Culture);

        internal static string invostadd => ResourceManager.GetString("invostadd", Culture);

        internal static string invPLen => ResourceManager.GetString("invPLen", Culture);

        internal static string jwoutof => ResourceManager.GetString("jwoutof", Culture);

        internal static string matnotf => ResourceManager.GetString("matnotf", Culture);

        internal static string mberr => ResourceManager.GetString("mberr", Culture);

        internal static string misseddata => ResourceManager.GetString("misseddata", Culture);

        internal static string neg => ResourceManager.GetString("neg", Culture);

        internal static string negAstress => ResourceManager.GetString("negAstress", Culture);

        internal static string negDaorRalessS => ResourceManager.GetString("negDaorRalessS", Culture);

        internal static string negDaorRalessSNeck => ResourceManager.GetString("negDaorRalessSNeck", Culture);

        internal static string negHole => ResourceManager.GetString("negHole", Culture);

        internal static string negscalc => ResourceManager.GetString("negscalc", Culture);

        internal static string negsinnc => ResourceManager.GetString("negsinnc", Culture);

        internal static string negsneuc => ResourceManager.GetString("negsneuc", Culture);

        internal static string negSorMoreRNeck => ResourceManager.GetString("negSorMoreRNeck", Culture);

        internal static string negSorSmoreRa => ResourceManager.GetString("negSorSmoreRa", Culture);

        internal static string negsoutc => ResourceManager.GetString("negsoutc", Culture);

        internal static string noAlstress => ResourceManager.GetString("noAlstress", Culture);

        internal static string nocop => ResourceManager.GetString("nocop", Culture);

        internal static string nodollar => ResourceManager.GetString("nodollar", Culture);

        internal static string nolicensenoload => ResourceManager.GetString("nolicensenoload", Culture);

        internal static string nomat => ResourceManager.GetString("nomat", Culture);

        internal static string nomatgetfrommb => ResourceManager.GetString("nomatgetfrommb", Culture);

        internal static string noprojbegin => ResourceManager.GetString("noprojbegin", Culture);

        internal static string norepcheck => ResourceManager.GetString("norepcheck", Culture);

        internal static string notype => ResourceManager.GetString("notype", Culture);

        internal static string notypelines => ResourceManager.GetString("notypelines", Culture);

        internal static string openerr => ResourceManager.GetString("openerr", Culture);

        internal static string openerr1 => ResourceManager.GetString("openerr1", Culture);

        internal static string RdivD => ResourceManager.GetString("RdivD", Culture);

        internal static string regintnorm => ResourceManager.GetString("regintnorm", Culture);

        internal static string regopterr => ResourceManager.GetString("regopterr", Culture);

        internal static string repcond => ResourceManager.GetString("repcond", Culture);

        internal static string riless5 => ResourceManager.GetString("riless5", Culture);

        internal static string S1lessS => ResourceManager.GetString("S1lessS", Culture);

        internal static string savererr => ResourceManager.GetString("savererr", Culture);

        internal static string saverreaderr => ResourceManager.GetString("saverreaderr", Culture);

        internal static string SbendLessC => ResourceManager.GetString("SbendLessC", Culture);

        internal static string SblessC => ResourceManager.GetString("SblessC", Culture);

        internal static string SinncalcNegOrMoreRa => ResourceManager.GetString("SinncalcNegOrMoreRa", Culture);

        internal static string SinnNegOrMoreRa => ResourceManager.GetString("SinnNegOrMoreRa", Culture);

        internal static string slesscstop => ResourceManager.GetString("slesscstop", Culture);

        internal static string SLessSk => ResourceManager.GetString("SLessSk", Culture);

        internal static string SneucalcNegOrMoreRa => ResourceManager.GetString("SneucalcNegOrMoreRa", Culture);

        internal static string SneuNegOrMoreRa => ResourceManager.GetString("SneuNegOrMoreRa", Culture);

        internal static string SoutcalcNegOrMoreRa => ResourceManager.GetString("SoutcalcNegOrMoreRa", Culture);

        internal static string SoutNegOrMoreRa => ResourceManager.GetString("SoutNegOrMoreRa", Culture);

        internal static string SpipeLessC => ResourceManager.GetString("SpipeLessC", Culture);

        internal static string sqladder => ResourceManager.GetString("sqladder", Culture);

        internal static string sqlconer => ResourceManager.GetString("sqlconer", Culture);

        internal static string sqldcerr => ResourceManager.GetString("sqldcerr", Culture);

        internal static string sqldeler => ResourceManager.GetString("sqldeler", Culture);

        internal static string sqldllerr => ResourceManager.GetString("sqldllerr", Culture);

        internal static string sqldllnotf => ResourceManager.GetString("sqldllnotf", Culture);

        internal static string sqldrop1 => ResourceManager.GetString("sqldrop1", Culture);

        internal static string sqldrop2 => ResourceManager.GetString("sqldrop2", Culture);

        internal static string sqldroperr => ResourceManager.GetString("sqldroperr", Culture);

        internal static string sqlinvcols => ResourceManager.GetString("sqlinvcols", Culture);

        internal static string sqlopenerr => ResourceManager.GetString("sqlopenerr", Culture);

        internal static string sqltableex => ResourceManager.GetString("sqltableex", Culture);

        internal static string SsbendLessC => ResourceManager.GetString("SsbendLessC", Culture);

        internal static string T1minMoreTmin => ResourceManager.GetString("T1minMoreTmin", Culture);

        internal static string undefAStr => ResourceManager.GetString("undefAStr", Culture);

        internal static string undefnormsproj => ResourceManager.GetString("undefnormsproj", Culture);

        internal static string undefParam => ResourceManager.GetString("undefParam", Culture);

        internal static string varxmlnotcr => ResourceManager.GetString("varxmlnotcr", Culture);

        internal static string wrongmatb => ResourceManager.GetString("wrongmatb", Culture);

        internal static string zeroKi => ResourceManager.GetString("zeroKi", Culture);
    }
}
