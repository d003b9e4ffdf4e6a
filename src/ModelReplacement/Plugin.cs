/*
 * BepInEx entry point for the player-model mod. When Unity calls Awake, it loads the embedded
 * asset bundle, publishes the plugin's logger as a static, binds the camera config entry,
 * registers 118 suit names with ModelReplacementAPI, and then applies Harmony patches. Bundle
 * loading comes first because the replacement classes read Assets.MainAssetBundle when they load
 * their models. The static fields here hold state that any code in this assembly can read.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using ModelReplacement;

namespace ModelReplacement {
    /// <summary>
    /// BepInEx takes the GUID, name and version from this attribute. The hard dependency makes
    /// BepInEx skip this plugin when meow.ModelReplacementAPI is absent, and load that plugin
    /// before this one.
    /// </summary>
    [BepInPlugin("com.bratavio.umamusumeplayermodels", "UmamusumePlayerModels", "1.0.0")]
    [BepInDependency("meow.ModelReplacementAPI", BepInDependency.DependencyFlags.HardDependency)]
    public class Plugin : BaseUnityPlugin {
        /// <summary>
        /// This serves as the Harmony instance id below. It is a different string from the GUID
        /// given in BepInPlugin.
        /// </summary>
        public const string ModGUID = "UmamusumePlayerModels";
        
        /// <summary>
        /// This static hides the inherited instance Logger so static code can log. It stays null
        /// until Awake assigns it; null! only silences the nullable warning.
        /// </summary>
        internal static new ManualLogSource Logger { get; private set; } = null!;

        /// <summary>
        /// BindConfigs assigns this during Awake, so it is null before then. Read .Value to get the
        /// bound setting.
        /// </summary>
        internal static ConfigEntry<bool> cameraAdjustEnabled { get; private set; } = null!;

        /// <summary>
        /// This is static and not readonly, so any code in this assembly can reassign it. A scale
        /// of 1, 1, 1 is Unity's identity scale.
        /// </summary>
        internal static UnityEngine.Vector3 defaultModelScale = new(1f, 1f, 1f);
        
        /// <summary>
        /// The vector (0.01, -0.05, -0.05) is stored as static and writable, like the scale above.
        /// </summary>
        internal static UnityEngine.Vector3 defaultCameraLocalPosition = new(0.01f, -0.05f, -0.05f);

        /// <summary>
        /// Starts false and can be set from anywhere in this assembly.
        /// </summary>
        internal static bool usingCameraVisuals = false; 

        /// <summary>
        /// This is built during the type's static initialization, which finishes before BepInEx
        /// creates the instance and Awake runs. PatchAll at the end of Awake uses it.
        /// </summary>
        internal static readonly Harmony Harmony = new Harmony(ModGUID);

        /// <summary>
        /// Unity calls this once when the plugin component is created. The order matters: the
        /// bundle must be loaded before any replacement instance loads its model, and Logger must
        /// be assigned before the closing LogDebug.
        /// </summary>
        void Awake() {
            // PopulateAssets checks for an existing bundle, so calling it again would do nothing.
            Assets.PopulateAssets();
            // base.Logger is BepInEx's per-plugin log source. Copying it to the static lets static
            // members reach it.
            Logger = base.Logger;
            // Config is bound before registration and patching, so cameraAdjustEnabled is set
            // before any patch is applied.
            BindConfigs();
            // Each call passes the suit name as a string together with a replacement class. The
            // strings keep their spaces and punctuation, while class names are upper-case letters
            // only. For example, "T.M. Opera O" maps to TMOPERAO and "Mr. C.B." maps to MRCB.
            ModelReplacementAPI.RegisterSuitModelReplacement("Silence Suzuka", typeof(SILENCESUZUKA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Haru Urara", typeof(HARUURARA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Special Week", typeof(SPECIALWEEK));
            ModelReplacementAPI.RegisterSuitModelReplacement("Tokai Teio", typeof(TOKAITEIO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Oguri Cap", typeof(OGURICAP));
            ModelReplacementAPI.RegisterSuitModelReplacement("Mayano Top Gun", typeof(MAYANOTOPGUN));
            ModelReplacementAPI.RegisterSuitModelReplacement("Gold Ship", typeof(GOLDSHIP));
            ModelReplacementAPI.RegisterSuitModelReplacement("Curren Chan", typeof(CURRENCHAN));
            ModelReplacementAPI.RegisterSuitModelReplacement("Biwa Hayahide", typeof(BIWAHAYAHIDE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Winning Ticket", typeof(WINNINGTICKET));
            ModelReplacementAPI.RegisterSuitModelReplacement("Narita Taishin", typeof(NARITATAISHIN));
            ModelReplacementAPI.RegisterSuitModelReplacement("Vodka", typeof(VODKA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Daiwa Scarlet", typeof(DAIWASCARLET));
            ModelReplacementAPI.RegisterSuitModelReplacement("Rice Shower", typeof(RICESHOWER));
            ModelReplacementAPI.RegisterSuitModelReplacement("Symboli Rudolf", typeof(SYMBOLIRUDOLF));
            ModelReplacementAPI.RegisterSuitModelReplacement("Mejiro McQueen", typeof(MEJIROMCQUEEN));
            ModelReplacementAPI.RegisterSuitModelReplacement("Agnes Tachyon", typeof(AGNESTACHYON));
            ModelReplacementAPI.RegisterSuitModelReplacement("Sakura Bakushin O", typeof(SAKURABAKUSHINO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Mihono Bourbon", typeof(MIHONOBOURBON));
            ModelReplacementAPI.RegisterSuitModelReplacement("Narita Brian", typeof(NARITABRIAN));
            ModelReplacementAPI.RegisterSuitModelReplacement("Seiun Sky", typeof(SEIUNSKY));
            ModelReplacementAPI.RegisterSuitModelReplacement("Mejiro Ryan", typeof(MEJIRORYAN));
            ModelReplacementAPI.RegisterSuitModelReplacement("T.M. Opera O", typeof(TMOPERAO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Kitasan Black", typeof(KITASANBLACK));
            ModelReplacementAPI.RegisterSuitModelReplacement("Matikanetannhauser", typeof(MATIKANETANNHAUSER));
            ModelReplacementAPI.RegisterSuitModelReplacement("Meisho Doto", typeof(MEISHODOTO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Agnes Digital", typeof(AGNESDIGITAL));
            ModelReplacementAPI.RegisterSuitModelReplacement("Tamamo Cross", typeof(TAMAMOCROSS));
            ModelReplacementAPI.RegisterSuitModelReplacement("Satono Diamond", typeof(SATONODIAMOND));
            ModelReplacementAPI.RegisterSuitModelReplacement("Gold City", typeof(GOLDCITY));
            ModelReplacementAPI.RegisterSuitModelReplacement("Admire Vega", typeof(ADMIREVEGA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Maruzensky", typeof(MARUZENSKY));
            ModelReplacementAPI.RegisterSuitModelReplacement("Nakayama Festa", typeof(NAKAYAMAFESTA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Orfevre", typeof(ORFEVRE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Stay Gold", typeof(STAYGOLD));
            ModelReplacementAPI.RegisterSuitModelReplacement("Calstone Light O", typeof(CALSTONELIGHTO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Dream Journey", typeof(DREAMJOURNEY));
            ModelReplacementAPI.RegisterSuitModelReplacement("Fenomeno", typeof(FENOMENO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Gentildonna", typeof(GENTILDONNA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Tanino Gimlet", typeof(TANINOGIMLET));
            ModelReplacementAPI.RegisterSuitModelReplacement("Symboli Kris S", typeof(SYMBOLIKRISS));
            ModelReplacementAPI.RegisterSuitModelReplacement("Grass Wonder", typeof(GRASSWONDER));
            ModelReplacementAPI.RegisterSuitModelReplacement("El Condor Pasa", typeof(ELCONDORPASA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Nice Nature", typeof(NICENATURE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Twin Turbo", typeof(TWINTURBO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Manhattan Cafe", typeof(MANHATTANCAFE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Aston Machan", typeof(ASTONMACHAN));
            ModelReplacementAPI.RegisterSuitModelReplacement("Eishin Flash", typeof(EISHINFLASH));
            ModelReplacementAPI.RegisterSuitModelReplacement("Super Creek", typeof(SUPERCREEK));
            ModelReplacementAPI.RegisterSuitModelReplacement("Almond Eye", typeof(ALMONDEYE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Dantsu Flame", typeof(DANTSUFLAME));
            ModelReplacementAPI.RegisterSuitModelReplacement("Jungle Pocket", typeof(JUNGLEPOCKET));
            ModelReplacementAPI.RegisterSuitModelReplacement("Katsuragi Ace", typeof(KATSURAGIACE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Kawakami Princess", typeof(KAWAKAMIPRINCESS));
            ModelReplacementAPI.RegisterSuitModelReplacement("Narita Top Road", typeof(NARITATOPROAD));
            ModelReplacementAPI.RegisterSuitModelReplacement("Sirius Symboli", typeof(SIRIUSSYMBOLI));
            ModelReplacementAPI.RegisterSuitModelReplacement("Hokko Tarumae", typeof(HOKKOTARUMAE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Ines Fujin", typeof(INESFUJIN));
            ModelReplacementAPI.RegisterSuitModelReplacement("Matikanefukukitaru", typeof(MATIKANEFUKUKITARU));
            ModelReplacementAPI.RegisterSuitModelReplacement("Espoir City", typeof(ESPOIRCITY));
            ModelReplacementAPI.RegisterSuitModelReplacement("Forever Young", typeof(FOREVERYOUNG));
            ModelReplacementAPI.RegisterSuitModelReplacement("Loves Only You", typeof(LOVESONLYYOU));
            ModelReplacementAPI.RegisterSuitModelReplacement("Marche Lorraine", typeof(MARCHELORRAINE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Red Desire", typeof(REDDESIRE));
            ModelReplacementAPI.RegisterSuitModelReplacement("No Reason", typeof(NOREASON));
            ModelReplacementAPI.RegisterSuitModelReplacement("Transcend", typeof(TRANSCEND));
            ModelReplacementAPI.RegisterSuitModelReplacement("Durandal", typeof(DURANDAL));
            ModelReplacementAPI.RegisterSuitModelReplacement("Air Groove", typeof(AIRGROOVE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Gran Alegria", typeof(GRANALEGRIA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Rhein Kraft", typeof(RHEINKRAFT));
            ModelReplacementAPI.RegisterSuitModelReplacement("Rulership", typeof(RULERSHIP));
            ModelReplacementAPI.RegisterSuitModelReplacement("Tosen Jordan", typeof(TOSENJORDAN));
            ModelReplacementAPI.RegisterSuitModelReplacement("Daitaku Helios", typeof(DAITAKUHELIOS));
            ModelReplacementAPI.RegisterSuitModelReplacement("Sweep Tosho", typeof(SWEEPTOSHO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Taiki Shuttle", typeof(TAIKISHUTTLE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Fuji Kiseki", typeof(FUJIKISEKI));
            ModelReplacementAPI.RegisterSuitModelReplacement("Hishi Amazon", typeof(HISHIAMAZON));
            ModelReplacementAPI.RegisterSuitModelReplacement("Mejiro Ardan", typeof(MEJIROARDAN));
            ModelReplacementAPI.RegisterSuitModelReplacement("Cheval Grand", typeof(CHEVALGRAND));
            ModelReplacementAPI.RegisterSuitModelReplacement("Verxina", typeof(VERXINA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Victoire Pisa", typeof(VICTOIREPISA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Speed Symboli", typeof(SPEEDSYMBOLI));
            ModelReplacementAPI.RegisterSuitModelReplacement("Yaeno Muteki", typeof(YAENOMUTEKI));
            ModelReplacementAPI.RegisterSuitModelReplacement("Vivlos", typeof(VIVLOS));
            ModelReplacementAPI.RegisterSuitModelReplacement("Still in Love", typeof(STILLINLOVE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Rose Kingdom", typeof(ROSEKINGDOM));
            ModelReplacementAPI.RegisterSuitModelReplacement("Mr. C.B.", typeof(MRCB));
            ModelReplacementAPI.RegisterSuitModelReplacement("Mejiro Ramonu", typeof(MEJIRORAMONU));
            ModelReplacementAPI.RegisterSuitModelReplacement("Mejiro Palmer", typeof(MEJIROPALMER));
            ModelReplacementAPI.RegisterSuitModelReplacement("Lucky Lilac", typeof(LUCKYLILAC));
            ModelReplacementAPI.RegisterSuitModelReplacement("Logotype", typeof(LOGOTYPE));
            ModelReplacementAPI.RegisterSuitModelReplacement("King Halo", typeof(KINGHALO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Fine Motion", typeof(FINEMOTION));
            ModelReplacementAPI.RegisterSuitModelReplacement("Duramente", typeof(DURAMENTE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Cesario", typeof(CESARIO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Buena Vista", typeof(BUENAVISTA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Blast Onepiece", typeof(BLASTONEPIECE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Air Shakur", typeof(AIRSHAKUR));
            ModelReplacementAPI.RegisterSuitModelReplacement("Hishi Akebono", typeof(HISHIAKEBONO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Nishino Flower", typeof(NISHINOFLOWER));
            ModelReplacementAPI.RegisterSuitModelReplacement("Hishi Miracle", typeof(HISHIMIRACLE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Samson Big", typeof(SAMSONBIG));
            ModelReplacementAPI.RegisterSuitModelReplacement("Shinko Windy", typeof(SHINKOWINDY));
            ModelReplacementAPI.RegisterSuitModelReplacement("Chrono Genesis", typeof(CHRONOGENESIS));
            ModelReplacementAPI.RegisterSuitModelReplacement("Copano Rickey", typeof(COPANORICKEY));
            ModelReplacementAPI.RegisterSuitModelReplacement("Ikuno Dictus", typeof(IKUNODICTUS));
            // This and the next eleven suits map to classes defined alongside Plugin. Each one
            // loads a prefab named like its suit, usually with the spaces removed: "Air Messiah"
            // loads "AirMessiah" and "Sounds of Earth" loads "SoundsofEarth".
            ModelReplacementAPI.RegisterSuitModelReplacement("Air Messiah", typeof(AIRMESSIAH));
            // The suit string keeps its apostrophe, and so does the asset name
            // "CurrenBouquetd'or". Only the class name CURRENBOUQUETDOR drops it.
            ModelReplacementAPI.RegisterSuitModelReplacement("Curren Bouquetd'or", typeof(CURRENBOUQUETDOR));
            ModelReplacementAPI.RegisterSuitModelReplacement("Wonder Acute", typeof(WONDERACUTE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Marvelous Sunday", typeof(MARVELOUSSUNDAY));
            ModelReplacementAPI.RegisterSuitModelReplacement("Neo Universe", typeof(NEOUNIVERSE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Sounds of Earth", typeof(SOUNDSOFEARTH));
            ModelReplacementAPI.RegisterSuitModelReplacement("Sakura Laurel", typeof(SAKURALAUREL));
            ModelReplacementAPI.RegisterSuitModelReplacement("Sakura Chiyono O", typeof(SAKURACHIYONOO));
            ModelReplacementAPI.RegisterSuitModelReplacement("Inari One", typeof(INARIONE));
            ModelReplacementAPI.RegisterSuitModelReplacement("Epiphaneia", typeof(EPIPHANEIA));
            ModelReplacementAPI.RegisterSuitModelReplacement("Yamanin Zephyr", typeof(YAMANINZEPHYR));
            ModelReplacementAPI.RegisterSuitModelReplacement("Daring Tact", typeof(DARINGTACT));
            // Called with no arguments, PatchAll applies every [HarmonyPatch] class in the calling
            // assembly, which is this plugin. It runs last, after the registrations and config
            // binding are done.
            Harmony.PatchAll();
            // This is debug level, so it appears only when the BepInEx log settings let Debug
            // messages through.
            Logger.LogDebug("Thank you for trying out Umamusume Player Models! I sincerely hope you enjoy the mod :) -Bratavio");
        }

        void BindConfigs() {
            // Config.Bind creates the entry with default false in the plugin's config file if it
            // is missing, and otherwise returns the saved value. The section is "Configs" and the
            // key is "Camera Adjustment Enabled".
            cameraAdjustEnabled = Config.Bind("Configs", "Camera Adjustment Enabled", false, "Toggles the camera adjustments to match the heights of Umamusume");
        }
    }
}
