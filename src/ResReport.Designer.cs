namespace Elements {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // классом с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResReport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResReport() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elements.ResReport", typeof(ResReport).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        internal static string abouttool {
            get {
                return ResourceManager.GetString("abouttool", resourceCulture);
            }
        }
        
        internal static string abproj {
            get {
                return ResourceManager.GetString("abproj", resourceCulture);
            }
        }
        
        internal static string addinf {
            get {
                return ResourceManager.GetString("addinf", resourceCulture);
            }
        }
        
        internal static string addtool {
            get {
                return ResourceManager.GetString("addtool", resourceCulture);
            }
        }
        
        internal static string alpha {
            get {
                return ResourceManager.GetString("alpha", resourceCulture);
            }
        }
        
        internal static string An {
            get {
                return ResourceManager.GetString("An", resourceCulture);
            }
        }
        
        internal static string angleunit {
            get {
                return ResourceManager.GetString("angleunit", resourceCulture);
            }
        }
        
        internal static string As {
            get {
                return ResourceManager.GetString("As", resourceCulture);
            }
        }
        
        internal static string Asrt {
            get {
                return ResourceManager.GetString("Asrt", resourceCulture);
            }
        }
        
        internal static string Awn {
            get {
                return ResourceManager.GetString("Awn", resourceCulture);
            }
        }
        
        internal static string Aws {
            get {
                return ResourceManager.GetString("Aws", resourceCulture);
            }
        }
        
        internal static string bdmatsigntool {
            get {
                return ResourceManager.GetString("bdmatsigntool", resourceCulture);
            }
        }
        
        internal static string bdsearch {
            get {
                return ResourceManager.GetString("bdsearch", resourceCulture);
            }
        }
        
        internal static string bdsigntool {
            get {
                return ResourceManager.GetString("bdsigntool", resourceCulture);
            }
        }
        
        internal static string bgeom {
            get {
                return ResourceManager.GetString("bgeom", resourceCulture);
            }
        }
        
        internal static string bgeomrep {
            get {
                return ResourceManager.GetString("bgeomrep", resourceCulture);
            }
        }
        
        internal static string bn {
            get {
                return ResourceManager.GetString("bn", resourceCulture);
            }
        }
        
        internal static string btype {
            get {
                return ResourceManager.GetString("btype", resourceCulture);
            }
        }
        
        internal static string build {
            get {
                return ResourceManager.GetString("build", resourceCulture);
            }
        }
        
        internal static string C {
            get {
                return ResourceManager.GetString("C", resourceCulture);
            }
        }
        
        internal static string c11 {
            get {
                return ResourceManager.GetString("c11", resourceCulture);
            }
        }
        
        internal static string c11s {
            get {
                return ResourceManager.GetString("c11s", resourceCulture);
            }
        }
        
        internal static string c12 {
            get {
                return ResourceManager.GetString("c12", resourceCulture);
            }
        }
        
        internal static string c12i {
            get {
                return ResourceManager.GetString("c12i", resourceCulture);
            }
        }
        
        internal static string c12inn {
            get {
                return ResourceManager.GetString("c12inn", resourceCulture);
            }
        }
        
        internal static string c12neu {
            get {
                return ResourceManager.GetString("c12neu", resourceCulture);
            }
        }
        
        internal static string c12out {
            get {
                return ResourceManager.GetString("c12out", resourceCulture);
            }
        }
        
        internal static string c12tool {
            get {
                return ResourceManager.GetString("c12tool", resourceCulture);
            }
        }
        
        internal static string c2 {
            get {
                return ResourceManager.GetString("c2", resourceCulture);
            }
        }
        
        internal static string c2s {
            get {
                return ResourceManager.GetString("c2s", resourceCulture);
            }
        }
        
        internal static string calced {
            get {
                return ResourceManager.GetString("calced", resourceCulture);
            }
        }
        
        internal static string calctool {
            get {
                return ResourceManager.GetString("calctool", resourceCulture);
            }
        }
        
        internal static string cleartool {
            get {
                return ResourceManager.GetString("cleartool", resourceCulture);
            }
        }
        
        internal static string client {
            get {
                return ResourceManager.GetString("client", resourceCulture);
            }
        }
        
        internal static string comment {
            get {
                return ResourceManager.GetString("comment", resourceCulture);
            }
        }
        
        internal static string cond3313 {
            get {
                return ResourceManager.GetString("cond3313", resourceCulture);
            }
        }
        
        internal static string condres {
            get {
                return ResourceManager.GetString("condres", resourceCulture);
            }
        }
        
        internal static string constr {
            get {
                return ResourceManager.GetString("constr", resourceCulture);
            }
        }
        
        internal static string cs {
            get {
                return ResourceManager.GetString("cs", resourceCulture);
            }
        }
        
        internal static string Ctee {
            get {
                return ResourceManager.GetString("Ctee", resourceCulture);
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
        
        internal static string d0hole {
            get {
                return ResourceManager.GetString("d0hole", resourceCulture);
            }
        }
        
        internal static string Da {
            get {
                return ResourceManager.GetString("Da", resourceCulture);
            }
        }
        
        internal static string dab {
            get {
                return ResourceManager.GetString("dab", resourceCulture);
            }
        }
        
        internal static string date {
            get {
                return ResourceManager.GetString("date", resourceCulture);
            }
        }
        
        internal static string Db {
            get {
                return ResourceManager.GetString("Db", resourceCulture);
            }
        }
        
        internal static string detail {
            get {
                return ResourceManager.GetString("detail", resourceCulture);
            }
        }
        
        internal static string eeq {
            get {
                return ResourceManager.GetString("eeq", resourceCulture);
            }
        }
        
        internal static string egeom {
            get {
                return ResourceManager.GetString("egeom", resourceCulture);
            }
        }
        
        internal static string elb {
            get {
                return ResourceManager.GetString("elb", resourceCulture);
            }
        }
        
        internal static string elbowgeom {
            get {
                return ResourceManager.GetString("elbowgeom", resourceCulture);
            }
        }
        
        internal static string end {
            get {
                return ResourceManager.GetString("end", resourceCulture);
            }
        }
        
        internal static string endgeom {
            get {
                return ResourceManager.GetString("endgeom", resourceCulture);
            }
        }
        
        internal static string endtype {
            get {
                return ResourceManager.GetString("endtype", resourceCulture);
            }
        }
        
        internal static string fi_i {
            get {
                return ResourceManager.GetString("fi_i", resourceCulture);
            }
        }
        
        internal static string fis {
            get {
                return ResourceManager.GetString("fis", resourceCulture);
            }
        }
        
        internal static string foldtool {
            get {
                return ResourceManager.GetString("foldtool", resourceCulture);
            }
        }
        
        internal static string geninf {
            get {
                return ResourceManager.GetString("geninf", resourceCulture);
            }
        }
        
        internal static string geom {
            get {
                return ResourceManager.GetString("geom", resourceCulture);
            }
        }
        
        internal static string Geometrylabel {
            get {
                return ResourceManager.GetString("Geometrylabel", resourceCulture);
            }
        }
        
        internal static string gridtool {
            get {
                return ResourceManager.GetString("gridtool", resourceCulture);
            }
        }
        
        internal static string hole {
            get {
                return ResourceManager.GetString("hole", resourceCulture);
            }
        }
        
        internal static string holedivDa {
            get {
                return ResourceManager.GetString("holedivDa", resourceCulture);
            }
        }
        
        internal static string hs {
            get {
                return ResourceManager.GetString("hs", resourceCulture);
            }
        }
        
        internal static string hsfinal {
            get {
                return ResourceManager.GetString("hsfinal", resourceCulture);
            }
        }
        
        internal static string infotool {
            get {
                return ResourceManager.GetString("infotool", resourceCulture);
            }
        }
        
        internal static string jo {
            get {
                return ResourceManager.GetString("jo", resourceCulture);
            }
        }
        
        internal static string jw {
            get {
                return ResourceManager.GetString("jw", resourceCulture);
            }
        }
        
        internal static string jwinn {
            get {
                return ResourceManager.GetString("jwinn", resourceCulture);
            }
        }
        
        internal static string jwneu {
            get {
                return ResourceManager.GetString("jwneu", resourceCulture);
            }
        }
        
        internal static string jwout {
            get {
                return ResourceManager.GetString("jwout", resourceCulture);
            }
        }
        
        internal static string L {
            get {
                return ResourceManager.GetString("L", resourceCulture);
            }
        }
        
        internal static string lastreptool {
            get {
                return ResourceManager.GetString("lastreptool", resourceCulture);
            }
        }
        
        internal static string lengthunit {
            get {
                return ResourceManager.GetString("lengthunit", resourceCulture);
            }
        }
        
        internal static string llength {
            get {
                return ResourceManager.GetString("llength", resourceCulture);
            }
        }
        
        internal static string ln1 {
            get {
                return ResourceManager.GetString("ln1", resourceCulture);
            }
        }
        
        internal static string ln2 {
            get {
                return ResourceManager.GetString("ln2", resourceCulture);
            }
        }
        
        internal static string loadstoptool {
            get {
                return ResourceManager.GetString("loadstoptool", resourceCulture);
            }
        }
        
        internal static string ls1 {
            get {
                return ResourceManager.GetString("ls1", resourceCulture);
            }
        }
        
        internal static string ls2 {
            get {
                return ResourceManager.GetString("ls2", resourceCulture);
            }
        }
        
        internal static string mat {
            get {
                return ResourceManager.GetString("mat", resourceCulture);
            }
        }
        
        internal static string matb {
            get {
                return ResourceManager.GetString("matb", resourceCulture);
            }
        }
        
        internal static string matp {
            get {
                return ResourceManager.GetString("matp", resourceCulture);
            }
        }
        
        internal static string menutool {
            get {
                return ResourceManager.GetString("menutool", resourceCulture);
            }
        }
        
        internal static string minA {
            get {
                return ResourceManager.GetString("minA", resourceCulture);
            }
        }
        
        internal static string minSi {
            get {
                return ResourceManager.GetString("minSi", resourceCulture);
            }
        }
        
        internal static string ngeom {
            get {
                return ResourceManager.GetString("ngeom", resourceCulture);
            }
        }
        
        internal static string ngeomrep {
            get {
                return ResourceManager.GetString("ngeomrep", resourceCulture);
            }
        }
        
        internal static string norms {
            get {
                return ResourceManager.GetString("norms", resourceCulture);
            }
        }
        
        internal static string optool {
            get {
                return ResourceManager.GetString("optool", resourceCulture);
            }
        }
        
        internal static string oval {
            get {
                return ResourceManager.GetString("oval", resourceCulture);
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
        
        internal static string pc {
            get {
                return ResourceManager.GetString("pc", resourceCulture);
            }
        }
        
        internal static string pcalctee {
            get {
                return ResourceManager.GetString("pcalctee", resourceCulture);
            }
        }
        
        internal static string pgeom {
            get {
                return ResourceManager.GetString("pgeom", resourceCulture);
            }
        }
        
        internal static string pipe {
            get {
                return ResourceManager.GetString("pipe", resourceCulture);
            }
        }
        
        internal static string pn413 {
            get {
                return ResourceManager.GetString("pn413", resourceCulture);
            }
        }
        
        internal static string pn4211 {
            get {
                return ResourceManager.GetString("pn4211", resourceCulture);
            }
        }
        
        internal static string pn4221 {
            get {
                return ResourceManager.GetString("pn4221", resourceCulture);
            }
        }
        
        internal static string pn4229 {
            get {
                return ResourceManager.GetString("pn4229", resourceCulture);
            }
        }
        
        internal static string pn43110 {
            get {
                return ResourceManager.GetString("pn43110", resourceCulture);
            }
        }
        
        internal static string pn43111 {
            get {
                return ResourceManager.GetString("pn43111", resourceCulture);
            }
        }
        
        internal static string pn43113 {
            get {
                return ResourceManager.GetString("pn43113", resourceCulture);
            }
        }
        
        internal static string pn43115 {
            get {
                return ResourceManager.GetString("pn43115", resourceCulture);
            }
        }
        
        internal static string pn4314 {
            get {
                return ResourceManager.GetString("pn4314", resourceCulture);
            }
        }
        
        internal static string pn4315 {
            get {
                return ResourceManager.GetString("pn4315", resourceCulture);
            }
        }
        
        internal static string pn4316 {
            get {
                return ResourceManager.GetString("pn4316", resourceCulture);
            }
        }
        
        internal static string projnm {
            get {
                return ResourceManager.GetString("projnm", resourceCulture);
            }
        }
        
        internal static string pty {
            get {
                return ResourceManager.GetString("pty", resourceCulture);
            }
        }
        
        internal static string Punit {
            get {
                return ResourceManager.GetString("Punit", resourceCulture);
            }
        }
        
        internal static string R {
            get {
                return ResourceManager.GetString("R", resourceCulture);
            }
        }
        
        internal static string rd3311 {
            get {
                return ResourceManager.GetString("rd3311", resourceCulture);
            }
        }
        
        internal static string rd4351 {
            get {
                return ResourceManager.GetString("rd4351", resourceCulture);
            }
        }
        
        internal static string rd4387 {
            get {
                return ResourceManager.GetString("rd4387", resourceCulture);
            }
        }
        
        internal static string red {
            get {
                return ResourceManager.GetString("red", resourceCulture);
            }
        }
        
        internal static string redgeom {
            get {
                return ResourceManager.GetString("redgeom", resourceCulture);
            }
        }
        
        internal static string repword {
            get {
                return ResourceManager.GetString("repword", resourceCulture);
            }
        }
        
        internal static string resultsbendHead {
            get {
                return ResourceManager.GetString("resultsbendHead", resourceCulture);
            }
        }
        
        internal static string resultsHead {
            get {
                return ResourceManager.GetString("resultsHead", resourceCulture);
            }
        }
        
        internal static string rlab {
            get {
                return ResourceManager.GetString("rlab", resourceCulture);
            }
        }
        
        internal static string S {
            get {
                return ResourceManager.GetString("S", resourceCulture);
            }
        }
        
        internal static string s0tee {
            get {
                return ResourceManager.GetString("s0tee", resourceCulture);
            }
        }
        
        internal static string S1lab {
            get {
                return ResourceManager.GetString("S1lab", resourceCulture);
            }
        }
        
        internal static string s2lab {
            get {
                return ResourceManager.GetString("s2lab", resourceCulture);
            }
        }
        
        internal static string saveerr {
            get {
                return ResourceManager.GetString("saveerr", resourceCulture);
            }
        }
        
        internal static string saveerr1 {
            get {
                return ResourceManager.GetString("saveerr1", resourceCulture);
            }
        }
        
        internal static string saveerr2 {
            get {
                return ResourceManager.GetString("saveerr2", resourceCulture);
            }
        }
        
        internal static string savetool {
            get {
                return ResourceManager.GetString("savetool", resourceCulture);
            }
        }
        
        internal static string sb {
            get {
                return ResourceManager.GetString("sb", resourceCulture);
            }
        }
        
        internal static string sbdivdab {
            get {
                return ResourceManager.GetString("sbdivdab", resourceCulture);
            }
        }
        
        internal static string Scalc {
            get {
                return ResourceManager.GetString("Scalc", resourceCulture);
            }
        }
        
        internal static string scalctee {
            get {
                return ResourceManager.GetString("scalctee", resourceCulture);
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
        
        internal static string Sen {
            get {
                return ResourceManager.GetString("Sen", resourceCulture);
            }
        }
        
        internal static string sigmab {
            get {
                return ResourceManager.GetString("sigmab", resourceCulture);
            }
        }
        
        internal static string sigman {
            get {
                return ResourceManager.GetString("sigman", resourceCulture);
            }
        }
        
        internal static string sigmap {
            get {
                return ResourceManager.GetString("sigmap", resourceCulture);
            }
        }
        
        internal static string Sinnmin {
            get {
                return ResourceManager.GetString("Sinnmin", resourceCulture);
            }
        }
        
        internal static string Sk {
            get {
                return ResourceManager.GetString("Sk", resourceCulture);
            }
        }
        
        internal static string SkD {
            get {
                return ResourceManager.GetString("SkD", resourceCulture);
            }
        }
        
        internal static string SkD0 {
            get {
                return ResourceManager.GetString("SkD0", resourceCulture);
            }
        }
        
        internal static string Skmin {
            get {
                return ResourceManager.GetString("Skmin", resourceCulture);
            }
        }
        
        internal static string sn {
            get {
                return ResourceManager.GetString("sn", resourceCulture);
            }
        }
        
        internal static string Sneumin {
            get {
                return ResourceManager.GetString("Sneumin", resourceCulture);
            }
        }
        
        internal static string Soutmin {
            get {
                return ResourceManager.GetString("Soutmin", resourceCulture);
            }
        }
        
        internal static string sqmm {
            get {
                return ResourceManager.GetString("sqmm", resourceCulture);
            }
        }
        
        internal static string sqmm1 {
            get {
                return ResourceManager.GetString("sqmm1", resourceCulture);
            }
        }
        
        internal static string Sr {
            get {
                return ResourceManager.GetString("Sr", resourceCulture);
            }
        }
        
        internal static string Sr1 {
            get {
                return ResourceManager.GetString("Sr1", resourceCulture);
            }
        }
        
        internal static string Sr11 {
            get {
                return ResourceManager.GetString("Sr11", resourceCulture);
            }
        }
        
        internal static string Sr1c2 {
            get {
                return ResourceManager.GetString("Sr1c2", resourceCulture);
            }
        }
        
        internal static string Sr2 {
            get {
                return ResourceManager.GetString("Sr2", resourceCulture);
            }
        }
        
        internal static string Sr2c2 {
            get {
                return ResourceManager.GetString("Sr2c2", resourceCulture);
            }
        }
        
        internal static string Sr3 {
            get {
                return ResourceManager.GetString("Sr3", resourceCulture);
            }
        }
        
        internal static string Sr3c2 {
            get {
                return ResourceManager.GetString("Sr3c2", resourceCulture);
            }
        }
        
        internal static string srchp {
            get {
                return ResourceManager.GetString("srchp", resourceCulture);
            }
        }
        
        internal static string srtee {
            get {
                return ResourceManager.GetString("srtee", resourceCulture);
            }
        }
        
        internal static string ss {
            get {
                return ResourceManager.GetString("ss", resourceCulture);
            }
        }
        
        internal static string ss0 {
            get {
                return ResourceManager.GetString("ss0", resourceCulture);
            }
        }
        
        internal static string Sscalc {
            get {
                return ResourceManager.GetString("Sscalc", resourceCulture);
            }
        }
        
        internal static string ssnom_c {
            get {
                return ResourceManager.GetString("ssnom_c", resourceCulture);
            }
        }
        
        internal static string ssr {
            get {
                return ResourceManager.GetString("ssr", resourceCulture);
            }
        }
        
        internal static string stee {
            get {
                return ResourceManager.GetString("stee", resourceCulture);
            }
        }
        
        internal static string SumA {
            get {
                return ResourceManager.GetString("SumA", resourceCulture);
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
        
        internal static string talphatool {
            get {
                return ResourceManager.GetString("talphatool", resourceCulture);
            }
        }
        
        internal static string tee {
            get {
                return ResourceManager.GetString("tee", resourceCulture);
            }
        }
        
        internal static string tgeom {
            get {
                return ResourceManager.GetString("tgeom", resourceCulture);
            }
        }
        
        internal static string tLtool {
            get {
                return ResourceManager.GetString("tLtool", resourceCulture);
            }
        }
        
        internal static string Tunit {
            get {
                return ResourceManager.GetString("Tunit", resourceCulture);
            }
        }
        
        internal static string unknow {
            get {
                return ResourceManager.GetString("unknow", resourceCulture);
            }
        }
        
        internal static string user {
            get {
                return ResourceManager.GetString("user", resourceCulture);
            }
        }
        
        internal static string value {
            get {
                return ResourceManager.GetString("value", resourceCulture);
            }
        }
        
        internal static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        internal static string Yunit {
            get {
                return ResourceManager.GetString("Yunit", resourceCulture);
            }
        }
    }
}
