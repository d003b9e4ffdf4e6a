/*
 * Builds the plugin's settings page with the config library and holds the chosen character. Build
 * creates the page under the plugin's name and GUID and gives it an icon from an embedded
 * resource. It then adds a character dropdown with readable labels and wires each change to
 * ArmReplacer.Refresh, so the arms are rebuilt at once. Selected reads the dropdown's value and is
 * usable only after Build has created the field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PluginConfig.API;
using PluginConfig.API.Decorators;
using PluginConfig.API.Fields;
using UnityEngine;

namespace UmamusumePlayermodels
{
    internal static class UmaConfig
    {
        /// <summary>
        /// Labels shown in the dropdown in place of the enum member names; Build applies them one
        /// by one.
        /// </summary>
        private static readonly Dictionary<Character, string> DisplayNames = new Dictionary<Character, string>
        {
            { Character.AdmireGroove, "Admire Groove" }, { Character.AdmireVega, "Admire Vega" }, { Character.AgnesDigital, "Agnes Digital" },
            { Character.AirGroove, "Air Groove" }, { Character.AirMessiah, "Air Messiah" }, { Character.AirShakur, "Air Shakur" },
            { Character.AlmondEye, "Almond Eye" }, { Character.AstonMachan, "Aston Machan" }, { Character.BambooMemory, "Bamboo Memory" },
            { Character.BikoPegasus, "Biko Pegasus" }, { Character.BiwaHayahide, "Biwa Hayahide" }, { Character.BlastOnepiece, "Blast Onepiece" },
            { Character.BubbleGumFellow, "Bubble Gum Fellow" }, { Character.BuenaVista, "Buena Vista" }, { Character.CalstoneLightO, "Calstone Light O" },
            { Character.CasinoDrive, "Casino Drive" }, { Character.ChevalGrand, "Cheval Grand" }, { Character.ChronoGenesis, "Chrono Genesis" },
            { Character.CopanoRickey, "Copano Rickey" }, { Character.CurrenBouquetdOr, "Curren Bouquetd'or" }, { Character.CurrenChan, "Curren Chan" },
            { Character.DaiichiRuby, "Daiichi Ruby" }, { Character.DaitakuHelios, "Daitaku Helios" }, { Character.DaiwaScarlet, "Daiwa Scarlet" },
            { Character.DantsuFlame, "Dantsu Flame" }, { Character.DaringHeart, "Daring Heart" }, { Character.DaringTact, "Daring Tact" },
            { Character.DreamJourney, "Dream Journey" }, { Character.EishinFlash, "Eishin Flash" }, { Character.ElCondorPasa, "El Condor Pasa" },
            { Character.EspoirCity, "Espoir City" }, { Character.FineMotion, "Fine Motion" }, { Character.ForeverYoung, "Forever Young" },
            { Character.FujiKiseki, "Fuji Kiseki" }, { Character.FusaichiPandora, "Fusaichi Pandora" }, { Character.GoldCity, "Gold City" },
            { Character.GoldShip, "Gold Ship" }, { Character.GranAlegria, "Gran Alegria" }, { Character.GrassWonder, "Grass Wonder" },
            { Character.HaruUrara, "Haru Urara" }, { Character.HishiAkebono, "Hishi Akebono" }, { Character.HishiAmazon, "Hishi Amazon" },
            { Character.HishiMiracle, "Hishi Miracle" }, { Character.HokkoTarumae, "Hokko Tarumae" }, { Character.IkunoDictus, "Ikuno Dictus" },
            { Character.InariOne, "Inari One" }, { Character.InesFujin, "Ines Fujin" }, { Character.JunglePocket, "Jungle Pocket" },
            { Character.KSMiracle, "K.S.Miracle" }, { Character.KatsuragiAce, "Katsuragi Ace" }, { Character.KawakamiPrincess, "Kawakami Princess" },
            { Character.KingHalo, "King Halo" }, { Character.KitasanBlack, "Kitasan Black" }, { Character.LovesOnlyYou, "Loves Only You" },
            { Character.LuckyLilac, "Lucky Lilac" }, { Character.ManhattanCafe, "Manhattan Cafe" }, { Character.MarcheLorraine, "Marche Lorraine" },
            { Character.MarvelousSunday, "Marvelous Sunday" }, { Character.MayanoTopGun, "Mayano Top Gun" }, { Character.MeishoDoto, "Meisho Doto" },
            { Character.MejiroArdan, "Mejiro Ardan" }, { Character.MejiroBright, "Mejiro Bright" }, { Character.MejiroDober, "Mejiro Dober" },
            { Character.MejiroMcQueen, "Mejiro McQueen" }, { Character.MejiroPalmer, "Mejiro Palmer" }, { Character.MejiroRamonu, "Mejiro Ramonu" },
            { Character.MejiroRyan, "Mejiro Ryan" }, { Character.MihonoBourbon, "Mihono Bourbon" }, { Character.MrCB, "Mr. C.B." },
            { Character.NakayamaFesta, "Nakayama Festa" }, { Character.NaritaBrian, "Narita Brian" }, { Character.NaritaTaishin, "Narita Taishin" },
            { Character.NaritaTopRoad, "Narita Top Road" }, { Character.NiceNature, "Nice Nature" }, { Character.NishinoFlower, "Nishino Flower" },
            { Character.NoReason, "No Reason" }, { Character.NorthFlight, "North Flight" }, { Character.OguriCap, "Oguri Cap" },
            { Character.RedDesire, "Red Desire" }, { Character.RheinKraft, "Rhein Kraft" }, { Character.RiceShower, "Rice Shower" },
            { Character.RoseKingdom, "Rose Kingdom" }, { Character.RoyceAndRoyce, "Royce and Royce" }, { Character.SakuraBakushinO, "Sakura Bakushin O" },
            { Character.SakuraChitoseO, "Sakura Chitose O" }, { Character.SakuraChiyonoO, "Sakura Chiyono O" }, { Character.SakuraLaurel, "Sakura Laurel" },
            { Character.SamsonBig, "Samson Big" }, { Character.SatonoCrown, "Satono Crown" }, { Character.SeekingThePearl, "Seeking the Pearl" },
            { Character.SeiunSky, "Seiun Sky" }, { Character.ShinkoWindy, "Shinko Windy" }, { Character.SilenceSuzuka, "Silence Suzuka" },
            { Character.SiriusSymboli, "Sirius Symboli" }, { Character.SmartFalcon, "Smart Falcon" }, { Character.SoundsOfEarth, "Sounds of Earth" },
            { Character.SpecialWeek, "Special Week" }, { Character.StayGold, "Stay Gold" }, { Character.StillInLove, "Still in Love" },
            { Character.SuperCreek, "Super Creek" }, { Character.SweepTosho, "Sweep Tosho" }, { Character.SymboliKrisS, "Symboli Kris S" },
            { Character.SymboliRudolf, "Symboli Rudolf" }, { Character.TMOperaO, "T.M. Opera O" }, { Character.TaikiShuttle, "Taiki Shuttle" },
            { Character.TamamoCross, "Tamamo Cross" }, { Character.TaninoGimlet, "Tanino Gimlet" }, { Character.TapDanceCity, "Tap Dance City" },
            { Character.TokaiTeio, "Tokai Teio" }, { Character.TosenJordan, "Tosen Jordan" }, { Character.TsurumaruTsuyoshi, "Tsurumaru Tsuyoshi" },
            { Character.TwinTurbo, "Twin Turbo" }, { Character.VictoirePisa, "Victoire Pisa" }, { Character.WinMarilyn, "Win Marilyn" },
            { Character.WinVariation, "Win Variation" }, { Character.WinningTicket, "Winning Ticket" }, { Character.WonderAcute, "Wonder Acute" },
            { Character.YaenoMuteki, "Yaeno Muteki" }, { Character.YamaninZephyr, "Yamanin Zephyr" }, { Character.YukinoBijin, "Yukino Bijin" },
            { Character.ZennoRobRoy, "Zenno Rob Roy" },
        };

        /// <summary>
        /// Both are created once, by Build.
        /// </summary>
        private static PluginConfigurator configurator;
        private static EnumField<Character> character;

        /// <summary>
        /// Valid only after Build has created the field.
        /// </summary>
        internal static Character Selected => character.value;

        private static Sprite LoadIcon()
        {
            // Embedded resource names join the assembly's default namespace, folder and file name
            // with dots.
            const string Resource = "UmamusumePlayermodels.Resources.icon.png";
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(Resource))
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                // LoadImage resizes the texture to the decoded image, so the starting 2x2 size
                // does not matter.
                Texture2D texture = new Texture2D(2, 2);
                texture.LoadImage(ms.ToArray());
                // The sprite covers the whole texture, with its pivot at the centre.
                return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            }
        }

        /// <summary>
        /// Must run before Selected is read; the plugin's Awake calls it only after the asset
        /// bundle has loaded.
        /// </summary>
        internal static void Build()
        {
            configurator = PluginConfigurator.Create(UmamusumePlayermodelsPlugin.PluginName, UmamusumePlayermodelsPlugin.PluginGuid);
            configurator.image = LoadIcon();
            // Saved under the key "character"; the default matches the character
            // ArmReplacer.Current starts with.
            character = new EnumField<Character>(configurator.rootPanel, "Character", "character", Character.OguriCap);
            foreach (KeyValuePair<Character, string> entry in DisplayNames) character.SetEnumDisplayName(entry.Key, entry.Value);
            // Runs on every change with the new value from the event: Refresh destroys every
            // existing replacement and rebuilds the fists and guns for that character.
            character.onValueChange += e => ArmReplacer.Refresh(e.value);
            // A text line only, shown at font size 16.
            new ConfigHeader(configurator.rootPanel, "Restart your current level for best results after changing your character", 16);
        }
    }
}
