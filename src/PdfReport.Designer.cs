#pragma warning disable 1591

namespace Elements {
    
    
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан средством StronglyTypedResourceBuilder
    // класс с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл ресурсов .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PdfReport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PdfReport() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elements.PdfReport", typeof(PdfReport).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string _4231 {
            get {
                return ResourceManager.GetString("4231", resourceCulture);
            }
        }

        internal static string a {
            get {
                return ResourceManager.GetString("a", resourceCulture);
            }
        }

        internal static string aEN {
            get {
                return ResourceManager.GetString("aEN", resourceCulture);
            }
        }

        internal static string alfa {
            get {
                return ResourceManager.GetString("alfa", resourceCulture);
            }
        }

        internal static string Alshydro {
            get {
                return ResourceManager.GetString("Alshydro", resourceCulture);
            }
        }

        internal static string Alshydro_br {
            get {
                return ResourceManager.GetString("Alshydro_br", resourceCulture);
            }
        }

        internal static string Alshydro_end {
            get {
                return ResourceManager.GetString("Alshydro_end", resourceCulture);
            }
        }

        internal static string Alshydro_pd {
            get {
                return ResourceManager.GetString("Alshydro_pd", resourceCulture);
            }
        }

        internal static string Alshydro_tee {
            get {
                return ResourceManager.GetString("Alshydro_tee", resourceCulture);
            }
        }

        internal static string c11 {
            get {
                return ResourceManager.GetString("c11", resourceCulture);
            }
        }

        internal static string c12 {
            get {
                return ResourceManager.GetString("c12", resourceCulture);
            }
        }

        internal static string c2 {
            get {
                return ResourceManager.GetString("c2", resourceCulture);
            }
        }

        internal static string calctitle {
            get {
                return ResourceManager.GetString("calctitle", resourceCulture);
            }
        }

        internal static string cc {
            get {
                return ResourceManager.GetString("cc", resourceCulture);
            }
        }

        internal static string comment {
            get {
                return ResourceManager.GetString("comment", resourceCulture);
            }
        }

        internal static string comp {
            get {
                return ResourceManager.GetString("comp", resourceCulture);
            }
        }

        internal static string cond3313 {
            get {
                return ResourceManager.GetString("cond3313", resourceCulture);
            }
        }

        internal static string cond3313br {
            get {
                return ResourceManager.GetString("cond3313br", resourceCulture);
            }
        }

        internal static string cond3313inn {
            get {
                return ResourceManager.GetString("cond3313inn", resourceCulture);
            }
        }

        internal static string cond3313neu {
            get {
                return ResourceManager.GetString("cond3313neu", resourceCulture);
            }
        }

        internal static string cond3313out {
            get {
                return ResourceManager.GetString("cond3313out", resourceCulture);
            }
        }

        internal static string condapfa {
            get {
                return ResourceManager.GetString("condapfa", resourceCulture);
            }
        }

        internal static string condD0modD {
            get {
                return ResourceManager.GetString("condD0modD", resourceCulture);
            }
        }

        internal static string condelb1 {
            get {
                return ResourceManager.GetString("condelb1", resourceCulture);
            }
        }

        internal static string condelb2 {
            get {
                return ResourceManager.GetString("condelb2", resourceCulture);
            }
        }

        internal static string condelb3 {
            get {
                return ResourceManager.GetString("condelb3", resourceCulture);
            }
        }

        internal static string condelbnot {
            get {
                return ResourceManager.GetString("condelbnot", resourceCulture);
            }
        }

        internal static string condRmodDa {
            get {
                return ResourceManager.GetString("condRmodDa", resourceCulture);
            }
        }

        internal static string conds {
            get {
                return ResourceManager.GetString("conds", resourceCulture);
            }
        }

        internal static string condSdivD {
            get {
                return ResourceManager.GetString("condSdivD", resourceCulture);
            }
        }

        internal static string condsfail {
            get {
                return ResourceManager.GetString("condsfail", resourceCulture);
            }
        }

        internal static string condsok {
            get {
                return ResourceManager.GetString("condsok", resourceCulture);
            }
        }

        internal static string Csum {
            get {
                return ResourceManager.GetString("Csum", resourceCulture);
            }
        }

        internal static string cyl {
            get {
                return ResourceManager.GetString("cyl", resourceCulture);
            }
        }

        internal static string cyl_cond {
            get {
                return ResourceManager.GetString("cyl_cond", resourceCulture);
            }
        }

        internal static string D {
            get {
                return ResourceManager.GetString("D", resourceCulture);
            }
        }

        internal static string D0 {
            get {
                return ResourceManager.GetString("D0", resourceCulture);
            }
        }

        internal static string d0notbig {
            get {
                return ResourceManager.GetString("d0notbig", resourceCulture);
            }
        }

        internal static string D0Red {
            get {
                return ResourceManager.GetString("D0Red", resourceCulture);
            }
        }

        internal static string Da {
            get {
                return ResourceManager.GetString("Da", resourceCulture);
            }
        }

        internal static string DaRed {
            get {
                return ResourceManager.GetString("DaRed", resourceCulture);
            }
        }

        internal static string date {
            get {
                return ResourceManager.GetString("date", resourceCulture);
            }
        }

        internal static string Dinn {
            get {
                return ResourceManager.GetString("Dinn", resourceCulture);
            }
        }

        internal static string Dr {
            get {
                return ResourceManager.GetString("Dr", resourceCulture);
            }
        }

        internal static string eabeas {
            get {
                return ResourceManager.GetString("eabeas", resourceCulture);
            }
        }

        internal static string eaEN {
            get {
                return ResourceManager.GetString("eaEN", resourceCulture);
            }
        }

        internal static string eaENp {
            get {
                return ResourceManager.GetString("eaENp", resourceCulture);
            }
        }

        internal static string elb {
            get {
                return ResourceManager.GetString("elb", resourceCulture);
            }
        }

        internal static string EN741 {
            get {
                return ResourceManager.GetString("EN741", resourceCulture);
            }
        }

        internal static string end {
            get {
                return ResourceManager.GetString("end", resourceCulture);
            }
        }

        internal static string end_warning {
            get {
                return ResourceManager.GetString("end_warning", resourceCulture);
            }
        }

        internal static string endtyp {
            get {
                return ResourceManager.GetString("endtyp", resourceCulture);
            }
        }

        internal static string erg {
            get {
                return ResourceManager.GetString("erg", resourceCulture);
            }
        }

        internal static string ext {
            get {
                return ResourceManager.GetString("ext", resourceCulture);
            }
        }

        internal static string fi {
            get {
                return ResourceManager.GetString("fi", resourceCulture);
            }
        }

        internal static string fi1 {
            get {
                return ResourceManager.GetString("fi1", resourceCulture);
            }
        }

        internal static string firstw {
            get {
                return ResourceManager.GetString("firstw", resourceCulture);
            }
        }

        internal static string fiword {
            get {
                return ResourceManager.GetString("fiword", resourceCulture);
            }
        }

        internal static string gis {
            get {
                return ResourceManager.GetString("gis", resourceCulture);
            }
        }

        internal static string holedivDa {
            get {
                return ResourceManager.GetString("holedivDa", resourceCulture);
            }
        }

        internal static string inner {
            get {
                return ResourceManager.GetString("inner", resourceCulture);
            }
        }

        internal static string intr {
            get {
                return ResourceManager.GetString("intr", resourceCulture);
            }
        }

        internal static string K1 {
            get {
                return ResourceManager.GetString("K1", resourceCulture);
            }
        }

        internal static string K2 {
            get {
                return ResourceManager.GetString("K2", resourceCulture);
            }
        }

        internal static string K3 {
            get {
                return ResourceManager.GetString("K3", resourceCulture);
            }
        }

        internal static string kdop {
            get {
                return ResourceManager.GetString("kdop", resourceCulture);
            }
        }

        internal static string Kkoef {
            get {
                return ResourceManager.GetString("Kkoef", resourceCulture);
            }
        }

        internal static string koef {
            get {
                return ResourceManager.GetString("koef", resourceCulture);
            }
        }

        internal static string L {
            get {
                return ResourceManager.GetString("L", resourceCulture);
            }
        }

        internal static string lenun {
            get {
                return ResourceManager.GetString("lenun", resourceCulture);
            }
        }

        internal static string mat {
            get {
                return ResourceManager.GetString("mat", resourceCulture);
            }
        }

        internal static string matend {
            get {
                return ResourceManager.GetString("matend", resourceCulture);
            }
        }

        internal static string mtyp {
            get {
                return ResourceManager.GetString("mtyp", resourceCulture);
            }
        }

        internal static string neu {
            get {
                return ResourceManager.GetString("neu", resourceCulture);
            }
        }

        internal static string neutr {
            get {
                return ResourceManager.GetString("neutr", resourceCulture);
            }
        }

        internal static string noless {
            get {
                return ResourceManager.GetString("noless", resourceCulture);
            }
        }

        internal static string nomore {
            get {
                return ResourceManager.GetString("nomore", resourceCulture);
            }
        }

        internal static string norms {
            get {
                return ResourceManager.GetString("norms", resourceCulture);
            }
        }

        internal static string notless {
            get {
                return ResourceManager.GetString("notless", resourceCulture);
            }
        }

        internal static string nue {
            get {
                return ResourceManager.GetString("nue", resourceCulture);
            }
        }

        internal static string offi1 {
            get {
                return ResourceManager.GetString("offi1", resourceCulture);
            }
        }

        internal static string offi2 {
            get {
                return ResourceManager.GetString("offi2", resourceCulture);
            }
        }

        internal static string offi3 {
            get {
                return ResourceManager.GetString("offi3", resourceCulture);
            }
        }

        internal static string ofpipe {
            get {
                return ResourceManager.GetString("ofpipe", resourceCulture);
            }
        }

        internal static string ofs1 {
            get {
                return ResourceManager.GetString("ofs1", resourceCulture);
            }
        }

        internal static string ofs2 {
            get {
                return ResourceManager.GetString("ofs2", resourceCulture);
            }
        }

        internal static string ofs3 {
            get {
                return ResourceManager.GetString("ofs3", resourceCulture);
            }
        }

        internal static string onext {
            get {
                return ResourceManager.GetString("onext", resourceCulture);
            }
        }

        internal static string onint {
            get {
                return ResourceManager.GetString("onint", resourceCulture);
            }
        }

        internal static string onneu {
            get {
                return ResourceManager.GetString("onneu", resourceCulture);
            }
        }

        internal static string onside {
            get {
                return ResourceManager.GetString("onside", resourceCulture);
            }
        }

        internal static string outer {
            get {
                return ResourceManager.GetString("outer", resourceCulture);
            }
        }

        internal static string P {
            get {
                return ResourceManager.GetString("P", resourceCulture);
            }
        }

        internal static string param {
            get {
                return ResourceManager.GetString("param", resourceCulture);
            }
        }

        internal static string pdop {
            get {
                return ResourceManager.GetString("pdop", resourceCulture);
            }
        }

        internal static string pdopEN {
            get {
                return ResourceManager.GetString("pdopEN", resourceCulture);
            }
        }

        internal static string pdopRD {
            get {
                return ResourceManager.GetString("pdopRD", resourceCulture);
            }
        }

        internal static string PEN {
            get {
                return ResourceManager.GetString("PEN", resourceCulture);
            }
        }

        internal static string phidro_dop {
            get {
                return ResourceManager.GetString("phidro_dop", resourceCulture);
            }
        }

        internal static string pipe {
            get {
                return ResourceManager.GetString("pipe", resourceCulture);
            }
        }

        internal static string pipesdivd {
            get {
                return ResourceManager.GetString("pipesdivd", resourceCulture);
            }
        }

        internal static string pressun {
            get {
                return ResourceManager.GetString("pressun", resourceCulture);
            }
        }

        internal static string proj {
            get {
                return ResourceManager.GetString("proj", resourceCulture);
            }
        }

        internal static string R {
            get {
                return ResourceManager.GetString("R", resourceCulture);
            }
        }

        internal static string r_cond {
            get {
                return ResourceManager.GetString("r_cond", resourceCulture);
            }
        }

        internal static string red {
            get {
                return ResourceManager.GetString("red", resourceCulture);
            }
        }

        internal static string redalp {
            get {
                return ResourceManager.GetString("redalp", resourceCulture);
            }
        }

        internal static string redDadivD {
            get {
                return ResourceManager.GetString("redDadivD", resourceCulture);
            }
        }

        internal static string redEn_1a {
            get {
                return ResourceManager.GetString("redEn_1a", resourceCulture);
            }
        }

        internal static string redEn_2a {
            get {
                return ResourceManager.GetString("redEn_2a", resourceCulture);
            }
        }

        internal static string redEn_c {
            get {
                return ResourceManager.GetString("redEn_c", resourceCulture);
            }
        }

        internal static string redEn_ccyl {
            get {
                return ResourceManager.GetString("redEn_ccyl", resourceCulture);
            }
        }

        internal static string redEn_e1a {
            get {
                return ResourceManager.GetString("redEn_e1a", resourceCulture);
            }
        }

        internal static string redEn_econ {
            get {
                return ResourceManager.GetString("redEn_econ", resourceCulture);
            }
        }

        internal static string redEn_ecyl {
            get {
                return ResourceManager.GetString("redEn_ecyl", resourceCulture);
            }
        }

        internal static string redEn_ej {
            get {
                return ResourceManager.GetString("redEn_ej", resourceCulture);
            }
        }

        internal static string redEnD {
            get {
                return ResourceManager.GetString("redEnD", resourceCulture);
            }
        }

        internal static string redEnD0 {
            get {
                return ResourceManager.GetString("redEnD0", resourceCulture);
            }
        }

        internal static string redEnDa {
            get {
                return ResourceManager.GetString("redEnDa", resourceCulture);
            }
        }

        internal static string redEnDa0 {
            get {
                return ResourceManager.GetString("redEnDa0", resourceCulture);
            }
        }

        internal static string redEne1 {
            get {
                return ResourceManager.GetString("redEne1", resourceCulture);
            }
        }

        internal static string redEne2 {
            get {
                return ResourceManager.GetString("redEne2", resourceCulture);
            }
        }

        internal static string redEnl1 {
            get {
                return ResourceManager.GetString("redEnl1", resourceCulture);
            }
        }

        internal static string redEnl2 {
            get {
                return ResourceManager.GetString("redEnl2", resourceCulture);
            }
        }

        internal static string redsdivDa {
            get {
                return ResourceManager.GetString("redsdivDa", resourceCulture);
            }
        }

        internal static string result {
            get {
                return ResourceManager.GetString("result", resourceCulture);
            }
        }

        internal static string ri {
            get {
                return ResourceManager.GetString("ri", resourceCulture);
            }
        }

        internal static string S {
            get {
                return ResourceManager.GetString("S", resourceCulture);
            }
        }

        internal static string s_cond {
            get {
                return ResourceManager.GetString("s_cond", resourceCulture);
            }
        }

        internal static string s1n {
            get {
                return ResourceManager.GetString("s1n", resourceCulture);
            }
        }

        internal static string s1r {
            get {
                return ResourceManager.GetString("s1r", resourceCulture);
            }
        }

        internal static string s2_cond {
            get {
                return ResourceManager.GetString("s2_cond", resourceCulture);
            }
        }

        internal static string s2r {
            get {
                return ResourceManager.GetString("s2r", resourceCulture);
            }
        }

        internal static string s3313 {
            get {
                return ResourceManager.GetString("s3313", resourceCulture);
            }
        }

        internal static string sbdivdab {
            get {
                return ResourceManager.GetString("sbdivdab", resourceCulture);
            }
        }

        internal static string scalcEN {
            get {
                return ResourceManager.GetString("scalcEN", resourceCulture);
            }
        }

        internal static string scond {
            get {
                return ResourceManager.GetString("scond", resourceCulture);
            }
        }

        internal static string sd1 {
            get {
                return ResourceManager.GetString("sd1", resourceCulture);
            }
        }

        internal static string sd2 {
            get {
                return ResourceManager.GetString("sd2", resourceCulture);
            }
        }

        internal static string sd3 {
            get {
                return ResourceManager.GetString("sd3", resourceCulture);
            }
        }

        internal static string sdelb {
            get {
                return ResourceManager.GetString("sdelb", resourceCulture);
            }
        }

        internal static string sdivD {
            get {
                return ResourceManager.GetString("sdivD", resourceCulture);
            }
        }

        internal static string sdivDa {
            get {
                return ResourceManager.GetString("sdivDa", resourceCulture);
            }
        }

        internal static string sEN {
            get {
                return ResourceManager.GetString("sEN", resourceCulture);
            }
        }

        internal static string send {
            get {
                return ResourceManager.GetString("send", resourceCulture);
            }
        }

        internal static string seq {
            get {
                return ResourceManager.GetString("seq", resourceCulture);
            }
        }

        internal static string sfact {
            get {
                return ResourceManager.GetString("sfact", resourceCulture);
            }
        }

        internal static string sfact1 {
            get {
                return ResourceManager.GetString("sfact1", resourceCulture);
            }
        }

        internal static string sigma {
            get {
                return ResourceManager.GetString("sigma", resourceCulture);
            }
        }

        internal static string sigma1 {
            get {
                return ResourceManager.GetString("sigma1", resourceCulture);
            }
        }

        internal static string sigma1EN {
            get {
                return ResourceManager.GetString("sigma1EN", resourceCulture);
            }
        }

        internal static string sigma2EN {
            get {
                return ResourceManager.GetString("sigma2EN", resourceCulture);
            }
        }

        internal static string sigmaEN {
            get {
                return ResourceManager.GetString("sigmaEN", resourceCulture);
            }
        }

        internal static string sigmatee {
            get {
                return ResourceManager.GetString("sigmatee", resourceCulture);
            }
        }

        internal static string sk {
            get {
                return ResourceManager.GetString("sk", resourceCulture);
            }
        }

        internal static string skdop {
            get {
                return ResourceManager.GetString("skdop", resourceCulture);
            }
        }

        internal static string skkond {
            get {
                return ResourceManager.GetString("skkond", resourceCulture);
            }
        }

        internal static string sn {
            get {
                return ResourceManager.GetString("sn", resourceCulture);
            }
        }

        internal static string sr {
            get {
                return ResourceManager.GetString("sr", resourceCulture);
            }
        }

        internal static string sr_c2 {
            get {
                return ResourceManager.GetString("sr_c2", resourceCulture);
            }
        }

        internal static string sr1 {
            get {
                return ResourceManager.GetString("sr1", resourceCulture);
            }
        }

        internal static string sr2 {
            get {
                return ResourceManager.GetString("sr2", resourceCulture);
            }
        }

        internal static string sr3 {
            get {
                return ResourceManager.GetString("sr3", resourceCulture);
            }
        }

        internal static string src2RD {
            get {
                return ResourceManager.GetString("src2RD", resourceCulture);
            }
        }

        internal static string srelb {
            get {
                return ResourceManager.GetString("srelb", resourceCulture);
            }
        }

        internal static string SrEN {
            get {
                return ResourceManager.GetString("SrEN", resourceCulture);
            }
        }

        internal static string srred {
            get {
                return ResourceManager.GetString("srred", resourceCulture);
            }
        }

        internal static string ss0 {
            get {
                return ResourceManager.GetString("ss0", resourceCulture);
            }
        }

        internal static string sscond {
            get {
                return ResourceManager.GetString("sscond", resourceCulture);
            }
        }

        internal static string ssr {
            get {
                return ResourceManager.GetString("ssr", resourceCulture);
            }
        }

        internal static string strcond {
            get {
                return ResourceManager.GetString("strcond", resourceCulture);
            }
        }

        internal static string strcondbend {
            get {
                return ResourceManager.GetString("strcondbend", resourceCulture);
            }
        }

        internal static string strcondfail {
            get {
                return ResourceManager.GetString("strcondfail", resourceCulture);
            }
        }

        internal static string strcondok {
            get {
                return ResourceManager.GetString("strcondok", resourceCulture);
            }
        }

        internal static string strcondpipe {
            get {
                return ResourceManager.GetString("strcondpipe", resourceCulture);
            }
        }

        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        internal static string T {
            get {
                return ResourceManager.GetString("T", resourceCulture);
            }
        }

        internal static string table1 {
            get {
                return ResourceManager.GetString("table1", resourceCulture);
            }
        }

        internal static string table2 {
            get {
                return ResourceManager.GetString("table2", resourceCulture);
            }
        }

        internal static string table21 {
            get {
                return ResourceManager.GetString("table21", resourceCulture);
            }
        }

        internal static string table2p {
            get {
                return ResourceManager.GetString("table2p", resourceCulture);
            }
        }

        internal static string table3 {
            get {
                return ResourceManager.GetString("table3", resourceCulture);
            }
        }

        internal static string tau {
            get {
                return ResourceManager.GetString("tau", resourceCulture);
            }
        }

        internal static string tee {
            get {
                return ResourceManager.GetString("tee", resourceCulture);
            }
        }

        internal static string tee4387 {
            get {
                return ResourceManager.GetString("tee4387", resourceCulture);
            }
        }

        internal static string teeAmin {
            get {
                return ResourceManager.GetString("teeAmin", resourceCulture);
            }
        }

        internal static string teeAn {
            get {
                return ResourceManager.GetString("teeAn", resourceCulture);
            }
        }

        internal static string teeAn1 {
            get {
                return ResourceManager.GetString("teeAn1", resourceCulture);
            }
        }

        internal static string teeAs {
            get {
                return ResourceManager.GetString("teeAs", resourceCulture);
            }
        }

        internal static string teeAsum {
            get {
                return ResourceManager.GetString("teeAsum", resourceCulture);
            }
        }

        internal static string teeAw {
            get {
                return ResourceManager.GetString("teeAw", resourceCulture);
            }
        }

        internal static string teebr {
            get {
                return ResourceManager.GetString("teebr", resourceCulture);
            }
        }

        internal static string teebrD {
            get {
                return ResourceManager.GetString("teebrD", resourceCulture);
            }
        }

        internal static string teebrDs {
            get {
                return ResourceManager.GetString("teebrDs", resourceCulture);
            }
        }

        internal static string teecond {
            get {
                return ResourceManager.GetString("teecond", resourceCulture);
            }
        }

        internal static string teed0 {
            get {
                return ResourceManager.GetString("teed0", resourceCulture);
            }
        }

        internal static string teeEn10con {
            get {
                return ResourceManager.GetString("teeEn10con", resourceCulture);
            }
        }

        internal static string teeEn10F {
            get {
                return ResourceManager.GetString("teeEn10F", resourceCulture);
            }
        }

        internal static string teeEn10G {
            get {
                return ResourceManager.GetString("teeEn10G", resourceCulture);
            }
        }

        internal static string teeEn10r {
            get {
                return ResourceManager.GetString("teeEn10r", resourceCulture);
            }
        }

        internal static string teeEn10T {
            get {
                return ResourceManager.GetString("teeEn10T", resourceCulture);
            }
        }

        internal static string teeEn10Tmin {
            get {
                return ResourceManager.GetString("teeEn10Tmin", resourceCulture);
            }
        }

        internal static string teeEnb {
            get {
                return ResourceManager.GetString("teeEnb", resourceCulture);
            }
        }

        internal static string teeEneord {
            get {
                return ResourceManager.GetString("teeEneord", resourceCulture);
            }
        }

        internal static string teeEns {
            get {
                return ResourceManager.GetString("teeEns", resourceCulture);
            }
        }

        internal static string teeFi_0c {
            get {
                return ResourceManager.GetString("teeFi_0c", resourceCulture);
            }
        }

        internal static string teeFi_0d {
            get {
                return ResourceManager.GetString("teeFi_0d", resourceCulture);
            }
        }

        internal static string teeFi_c {
            get {
                return ResourceManager.GetString("teeFi_c", resourceCulture);
            }
        }

        internal static string teeFi_d {
            get {
                return ResourceManager.GetString("teeFi_d", resourceCulture);
            }
        }

        internal static string teeFid {
            get {
                return ResourceManager.GetString("teeFid", resourceCulture);
            }
        }

        internal static string teeFs1 {
            get {
                return ResourceManager.GetString("teeFs1", resourceCulture);
            }
        }

        internal static string teeHr {
            get {
                return ResourceManager.GetString("teeHr", resourceCulture);
            }
        }

        internal static string teepipeD {
            get {
                return ResourceManager.GetString("teepipeD", resourceCulture);
            }
        }

        internal static string teepipeDa {
            get {
                return ResourceManager.GetString("teepipeDa", resourceCulture);
            }
        }

        internal static string teePNAEp {
            get {
                return ResourceManager.GetString("teePNAEp", resourceCulture);
            }
        }

        internal static string teePNAEps {
            get {
                return ResourceManager.GetString("teePNAEps", resourceCulture);
            }
        }

        internal static string teeRDb {
            get {
                return ResourceManager.GetString("teeRDb", resourceCulture);
            }
        }

        internal static string teeRDd {
            get {
                return ResourceManager.GetString("teeRDd", resourceCulture);
            }
        }

        internal static string teeRDh {
            get {
                return ResourceManager.GetString("teeRDh", resourceCulture);
            }
        }

        internal static string teeRDll {
            get {
                return ResourceManager.GetString("teeRDll", resourceCulture);
            }
        }

        internal static string teeRDln {
            get {
                return ResourceManager.GetString("teeRDln", resourceCulture);
            }
        }

        internal static string teeRDp {
            get {
                return ResourceManager.GetString("teeRDp", resourceCulture);
            }
        }

        internal static string teeRDps {
            get {
                return ResourceManager.GetString("teeRDps", resourceCulture);
            }
        }

        internal static string teeS0 {
            get {
                return ResourceManager.GetString("teeS0", resourceCulture);
            }
        }

        internal static string tees0s {
            get {
                return ResourceManager.GetString("tees0s", resourceCulture);
            }
        }

        internal static string tees3313 {
            get {
                return ResourceManager.GetString("tees3313", resourceCulture);
            }
        }

        internal static string teeSr {
            get {
                return ResourceManager.GetString("teeSr", resourceCulture);
            }
        }

        internal static string teess3313 {
            get {
                return ResourceManager.GetString("teess3313", resourceCulture);
            }
        }

        internal static string TEN {
            get {
                return ResourceManager.GetString("TEN", resourceCulture);
            }
        }

        internal static string Thydro {
            get {
                return ResourceManager.GetString("Thydro", resourceCulture);
            }
        }

        internal static string ttl {
            get {
                return ResourceManager.GetString("ttl", resourceCulture);
            }
        }

        internal static string UEN {
            get {
                return ResourceManager.GetString("UEN", resourceCulture);
            }
        }
        
        internal static string user {
            get {
                return ResourceManager.GetString("user", resourceCulture);
            }
        }
        
        internal static string val {
            get {
                return ResourceManager.GetString("val", resourceCulture);
            }
        }

        internal static string ver {
            get {
                return ResourceManager.GetString("ver", resourceCulture);
            }
        }

        internal static string Y1 {
            get {
                return ResourceManager.GetString("Y1", resourceCulture);
            }
        }

        internal static string Y2 {
            get {
                return ResourceManager.GetString("Y2", resourceCulture);
            }
        }

        internal static string Y3 {
            get {
                return ResourceManager.GetString("Y3", resourceCulture);
            }
        }

        internal static string Ycoef {
            get {
                return ResourceManager.GetString("Ycoef", resourceCulture);
            }
        }

        internal static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }

        internal static string YearEN {
            get {
                return ResourceManager.GetString("YearEN", resourceCulture);
            }
        }

        internal static string zak {
            get {
                return ResourceManager.GetString("zak", resourceCulture);
            }
        }
    }
}
