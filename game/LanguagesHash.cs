/*
 * Holds the game's on-screen text in two in-memory string tables, one English and one Spanish,
 * each keyed by short identifiers such as "main_exit", "pu_desc_shield" or "page3_box5_1". The
 * constructor fills both tables once. After that, GetLanguage hands back whichever table matches a
 * locale code, and callers read a key from that table to get the text to show. Both tables live as
 * long as the instance does, and nothing else in this class writes to them after construction.
 * Values may contain "\n" line breaks and trailing spaces, and both are kept exactly as part of
 * the stored string.
 */
using UnityEngine;
using System;
using System.Collections;

#region LanguagesHash

/// <summary>
/// The attribute only marks the type as serializable. The tables are filled by the constructor, so
/// a newly built instance has both languages ready without depending on any stored data.
/// </summary>
[System.Serializable]
public class LanguagesHash  {
	
	/// <summary>
	/// Spanish table, filled by CreateSpanish and returned by GetLanguage only for the exact code
	/// "es_AR". It is a non-generic Hashtable, so each value comes back typed as object and needs a
	/// cast or ToString before it can be used as a string.
	/// </summary>
	private Hashtable Spanish;
	/// <summary>
	/// English table, filled by CreateEnglish. GetLanguage returns it for "en_US" and also as the
	/// fallback for every other code, including null, so this is the table most lookups end up
	/// reading.
	/// </summary>
	private Hashtable English;

	/// <summary>
	/// Builds both tables eagerly, so every instance carries its own full copy of all strings.
	/// Creating several instances repeats the whole fill each time.
	/// </summary>
	public LanguagesHash() {
		// The two Create calls write to separate fields and do not read each other's table, so
		// their order does not matter.
		CreateEnglish();
		// After this call both fields are non-null, which is the only condition GetLanguage relies
		// on to avoid returning null.
		CreateSpanish();
	}
	
	/// <summary>
	/// Maps a locale code to one of the two tables by exact, case-sensitive string comparison. For
	/// example, "es_AR" returns Spanish, while "es_ES", "es" and "ES_AR" all fall to the default
	/// branch and return English. The method never returns a table other than these two fields.
	/// Because it is virtual, a subclass can change which code picks which table.
	/// </summary>
	public virtual Hashtable GetLanguage(string code) {
		// Every branch below assigns this variable, so the null start value is never returned
		// while both fields are set.
		Hashtable local = null;
		// A switch on a null string matches no case label and runs the default branch, so
		// GetLanguage(null) returns English instead of throwing.
		switch (code) {
			
			// Only this exact spelling selects English explicitly. Any other spelling still
			// reaches English through the default branch.
			case "en_US":
				local = English;
				break;
			// This is the only code that reaches the Spanish table. Other Spanish locale codes are
			// not matched here and get English.
			case "es_AR":
				local = Spanish;
				break;
				
			// Catches every code not listed above, including the empty string and null. Unknown
			// codes therefore show English text rather than missing text.
			default:
				local = English;
				break;
		}
		// Returns the stored table itself, not a copy. Any entry a caller adds or changes in it
		// will be seen by later GetLanguage calls on the same instance.
		return local;
	}
	
	
	/// <summary>
	/// Fills the English table using indexer assignment. Unlike Hashtable.Add, indexer assignment
	/// overwrites an existing key without throwing, so if a key were repeated the later value would
	/// silently win. Reading a key that is not set returns null rather than throwing, so a
	/// misspelled key shows up as null text at the caller.
	/// </summary>
	private void CreateEnglish() {
		// Allocating a fresh table here means a second call would discard the previous English
		// table and rebuild it from scratch instead of merging into it.
		this.English = new System.Collections.Hashtable();
		
     	// ----------------- LOADING ---------------- //
		this.English["loading"] = "Loading ...";
		
     	// ----------------- MAIN MENU ---------------- //
		this.English["main_exit"] = "Exit game?";
		// Holds the same text as buttons_takeoff below, but under a separate key. Changing one
		// value leaves the other unchanged.
		this.English["main_takeoff"] = "take off";
		this.English["main_comic"] = "comic";
		this.English["main_settings"] = "settings";
				
     	// ----------------- BUTTONS ---------------- //
		this.English["buttons_cancel"] = "cancel";
		// These generic button labels are stored under the buttons_ prefix and are read only by
		// exact key.
		this.English["buttons_takeoff"] = "take off";
		this.English["buttons_save"] = "save";
		this.English["buttons_no"] = "no";
		this.English["buttons_yes"] = "yes";
		
     	// ----------------- HEROS MENU ---------------- //
		this.English["heros_title"] = "Heroes";
		// The first five heros_ keys after the title are stat labels. The ten keys from
		// heros_sheep to heros_unicorn name the playable animals, one key per animal.
		this.English["heros_life"] = "life";
		this.English["heros_damage"] = "damage";
		this.English["heros_weight"] = "weight";
		this.English["heros_loot"] = "loot";
		this.English["heros_sheep"] = "sheep";
		this.English["heros_cow"] = "cow";
		this.English["heros_llama"] = "llama";
		this.English["heros_goat"] = "goat";
		this.English["heros_zebra"] = "zebra";
		this.English["heros_giraffe"] = "giraffe";
		this.English["heros_buffalo"] = "buffalo";
		this.English["heros_hippo"] = "hippo";
		this.English["heros_elephant"] = "elephant";
		this.English["heros_unicorn"] = "unicorn";
		this.English["heros_free"] = "free";
		// Capitalised "Locked" under heros_locked is a different key from pu_title_locked
		// ("Locked!"), so the two screens read separate entries.
		this.English["heros_locked"] = "Locked";
		
     	// ----------------- PAUSE MENU ---------------- //
		this.English["pause_title"] = "Taking a break ...";
		// Keys under the pause_ prefix. The values are single strings even when they span two
		// displayed lines.
		this.English["pause_resume"] = "resume";
		// The embedded "\n" splits the label into two lines, "collect and" and "go down", wherever
		// the text is rendered with line breaks honoured.
		this.English["pause_godown"] = "collect and\ngo down";
		
     	// ----------------- END GAME MENU ---------------- //
		this.English["endgame_title"] = "taken down!";
		// The key says continue but the stored text is "exit"; a lookup of "endgame_continue"
		// returns that text.
		this.English["endgame_continue"] = "exit";
		this.English["endgame_retry"] = "retry";
		// Sits under the end-game heading but has no endgame_ prefix, so lookups must use the
		// exact key "grass_left".
		this.English["grass_left"] = "for next unlock!";
		
     	// ----------------- SETTINGS MENU ---------------- //
		this.English["settings_title"] = "Settings";
		// The settings_english and settings_spanish entries hold each language's own name. The
		// Spanish table stores the same two values, so the language options read the same
		// whichever table is active.
		this.English["settings_language"] = "language";
		this.English["settings_english"] = "english";
		// Spelled with "ñ" in both tables, so the stored string includes that non-ASCII character.
		this.English["settings_spanish"] = "español";
		this.English["settings_mastervol"] = "master volume";
		this.English["settings_musicvol"] = "music volume";
		this.English["settings_fxvol"] = "sounds volume";
		// The "\n" breaks the label into "reset" and "game" on two lines.
		this.English["settings_reset"] = "reset\ngame";
		// A two-line prompt. The first "\n" ends the warning and the second line asks for
		// confirmation; the text ends with "?." exactly as stored.
		this.English["settings_reset_alert"] = "all game progress is going to be deleted.\nare you sure?.";
		
     	// ----------------- POWER UPS ---------------- //
		this.English["pu_new"] = "New!";
		// From here on, each power-up has a pu_title_ entry and a pu_desc_ entry that share the
		// same suffix, for example "bigshot" gives pu_title_bigshot and pu_desc_bigshot. There are
		// nine such pairs plus the locked pair.
		this.English["pu_title_locked"] = "Locked!";
		// Descriptions use "\n\n" to leave a blank line between a short headline and the
		// explanation, then single "\n" breaks to wrap the explanation.
		this.English["pu_desc_locked"] = "Not so fast!\n\nGet more grass \nto unlock this power!";
		// The title and description for one power sit on consecutive lines; both keys must be
		// present for a title-plus-description lookup to return two non-null strings.
		this.English["pu_title_bigshot"] = "Big Shot";
		this.English["pu_desc_bigshot"] = "Easy to hit!\n\nIncrease shot by \ntwice its size.";
		this.English["pu_title_coinsx2"] = "Coins x2";
		this.English["pu_desc_coinsx2"] = "Get Rich!\n\nIncrease coins drop by 2";
		this.English["pu_title_magnetcoin"] = "Coins Magnet";
		this.English["pu_desc_magnetcoin"] = "Tired of catching coins?\n\nLet them come to you!";
		// The suffix is spelled "trippleshot" in both tables, so lookups must use that exact
		// spelling or they get null.
		this.English["pu_title_trippleshot"] = "Tripple Shot";
		this.English["pu_desc_trippleshot"] = "One is not enough!\n\nFire by 3, no bird\nwill escape from them.";
		this.English["pu_title_coinsx3"] = "Coins x3";
		this.English["pu_desc_coinsx3"] = "Get Millonaire!\n\nIncrease coins drop by 3";
		// The shield pair uses the suffix "shield", while the rays, timer and magnetgrass pairs
		// follow it with their own suffixes.
		this.English["pu_title_shield"] = "Buble Shield";
		this.English["pu_desc_shield"] = "Does it hurts?\n\nNot anymore! Nothing\ncan touch you now!";
		this.English["pu_title_rays"] = "Ray Caster";
		this.English["pu_desc_rays"] = "Let's get Electric!\n\nPulverize birds as they\nget closer to you.";
		this.English["pu_title_timer"] = "Time Clock";
		this.English["pu_desc_timer"] = "Want a TimeMachine?\n\nFreeze time and enjoy\nyour-self going through.";
		this.English["pu_title_magnetgrass"] = "Grass Unlocker";
		this.English["pu_desc_magnetgrass"] = "Those annoyng clouds!\n\nLet them pop out as\nyou get closer to them.";
		
     	// ----------------- TUTORIAL MESSAGES ---------------- //
		this.English["tuto_0"] = "Hey there!, Let's get some grass.\nAim where you want to go and \nuse the Propeller to get fly impulse.";
		// Tutorial texts run from tuto_0 to tuto_5, six keys numbered without gaps. This means a
		// caller that builds "tuto_" plus an index from 0 to 5 finds every entry.
		this.English["tuto_1"] = "There is some grass!.\nTo get it we need to clear that cloud first.\nShoot that cloud!";
		this.English["tuto_2"] = "Great!.\nNow go and get the grass!";
		// Three "\n" breaks give this message three lines.
		this.English["tuto_3"] = "Watch close this square, this is your life.\nGreen is good\nif it gets Red you are in trouble.";
		this.English["tuto_4"] = "Oh!. Did you heard that?\nSeems there is a bird peas off.\nShoot it too! but don't let it touch you!";
		this.English["tuto_5"] = "Keep getting grass!\nBut watch out birds, they don't like you!";
		
     	// ----------------- COMIC PAGES ---------------- //
		
		this.English["comic_bottom"] = "Get more to unlock next Comic Page!";
		
		// Comic text keys follow the pattern pageN_boxM_K, where N is the page, M the panel and K
		// the balloon within the panel, all starting at 1. Not every panel number has an entry, so
		// building a key for a skipped panel returns null from the table.
		this.English["page1_box1_1"] = "Some normal day\nin the middle of nowhere";
		this.English["page1_box1_2"] = "nothing too fancy\n just a sheep starving ...";
		this.English["page1_box2_1"] = "I’m sooo hungry, I’m pretty sure\nthere should be grass \nin the ground ..";
		this.English["page1_box2_2"] = "My neck hurts so bad\n2 days straight looking \ndown for some food";
		this.English["page1_box3_1"] = "Craning ...";
		this.English["page1_box4_1"] = "what the ... ?!";
		this.English["page1_box5_1"] = "Why is my food\nup there at\nthe sky ?!.\nIs this some bad\njoke?";
		this.English["page1_box6_1"] = "I’ve to get there\nsomehow ... ";
		this.English["page1_box7_1"] = "Oh yeah!,\nI’m so clever!";
		this.English["page1_box7_2"] = "Well, this is going to take\na while .. stupid sheep!\nI don’t have time for this";
		// The two trailing spaces after "use this" are part of the stored value.
		this.English["page1_box8_1"] = "Hey dumB-ass!,\nuse this  ";
		this.English["page1_box9_1"] = "Also, now that i know\nhow clever your are\ntake this gun too.";
		this.English["page1_box9_2"] = "there are some\nnot-so-friendly\nanimals up there";
		this.English["page1_box10_1"] = "yaaay! ... now I’m ready!";
		this.English["page1_box10_2"] = "yeah, yeah ...  \ngo get the grass, damn it!";
		
		// Page 2 has entries for boxes 1, 3, 4, 5, 6 and 8 only. For example, "page2_box2_1" and
		// "page2_box7_1" are not set and read back as null.
		this.English["page2_box1_1"] = "another normal day\nin the middle of nowhere";
		this.English["page2_box1_2"] = "nothing too fancy\nsame stupid sheep\nwith a cool jetpack, a lot of grass\nand having some lunch";
		// Box 3 holds four balloons, keyed _1 to _4, so a caller reading it must stop at _4 or get
		// null for _5.
		this.English["page2_box3_1"] = "What do you want?";
		this.English["page2_box3_2"] = "I was walking over there and\nI notice you have tonz of grass";
		this.English["page2_box3_3"] = "where did you get it from?";
		this.English["page2_box3_4"] = "oh, long story ...";
		this.English["page2_box4_1"] = "... so it’s getting\npretty dirty up\nthere";
		this.English["page2_box4_2"] = "that’s all?, long story?";
		this.English["page2_box4_3"] = "you only told me it’s getting\npretty dirty up there, where?,\nwhat are you talking about?";
		this.English["page2_box5_1"] = "anyway ... can i have some of\nthat grass?, i’m starving";
		this.English["page2_box5_2"] = "mmmhh ... nope.\ngo get your own!";
		this.English["page2_box6_1"] = "god damn selfish sheep!\ngive me that";
		this.English["page2_box8_1"] = "holy cow!\nthis is getting wild ";
		this.English["page2_box8_2"] = "well ... here We go";
		
		// Page 3 skips box 4: entries jump from box3_1 straight to box5_1.
		this.English["page3_box1_1"] = "meanwhile ... two llamas\ntalking about real stuff";
		this.English["page3_box1_2"] = "I bet you I can spit and hit\nthat rock from here";
		this.English["page3_box1_3"] = "whaaaaat?!";
		this.English["page3_box1_4"] = "there is no way!!";
		this.English["page3_box2_1"] = "I bet YOU! ... you cannot eat your own\nspit spitting up and catching it back";
		this.English["page3_box2_2"] = "gross, but i can do it\nin the same way i could\nspit and hit that rock";
		this.English["page3_box3_1"] = "you cannot do that in the same way\ncows cannot fly, period.";
		this.English["page3_box5_1"] = "told you!, I can do it in the\nsame way that cow can fly!";
		this.English["page3_box5_2"] = "Whatever ...";
		this.English["page3_box6_1"] = "I’m gonna catch that cow\nI wanna fly too!";
		this.English["page3_box6_2"] = "spit you later ...";
		this.English["page3_box7_1"] = "maybe I could spit and hit\nthat rock from here ...";
		this.English["page3_box8_1"] = "hey cow! .. come down here!\ngive me that jetpack or get\nwhat is coming to you!";
		this.English["page3_box9_1"] = "hehe!\ncow got it, now I’m flying ...";
		this.English["page3_box9_2"] = "oh my ....";

		
		// Page 4 starts at box 1 and then skips to box 3.
		this.English["page4_box1_1"] = "Sometime later ...";
		this.English["page4_box3_1"] = "hey mate!, how are things going?";
		this.English["page4_box3_2"] = "not much here. trying\nto hit the rock ..\nI’m almost there ..";
		this.English["page4_box3_3"] = "It’s not even close ...";
		this.English["page4_box4_1"] = "I finally caught the cow and\nthere is also a flying sheep!";
		this.English["page4_box4_2"] = "Interesting,\nplease, tell me\nmore ...";
		this.English["page4_box4_3"] = "yeah!, they are\nteaming up for\nthe cause";
		this.English["page4_box4_4"] = "somthing about\nrecovering all\nthe grass ...";
		this.English["page4_box4_5"] = "wanna join us?!";
		this.English["page4_box5_1"] = "let me think about it ...";
		this.English["page4_box5_2"] = "but that crazy goat is definitely\nlooking for a new adventure";
		this.English["page4_box5_3"] = "what is it doing up there?";
		this.English["page4_box5_4"] = "I have no idea ... it looks like\nit needs a hobby right away";
		this.English["page4_box6_1"] = "hey goat!, what are you\ndoing up there?";
		this.English["page4_box6_2"] = "I don’t know .. but I’m\nsoooo close to that cloud";
		this.English["page4_box6_3"] = "I know a way to get that\ncloud fast and easy ..";
		this.English["page4_box7_1"] = "Let's take this to\nanother level!";
		this.English["page4_box7_2"] = "this is going crazy";
		
		// Page 5 has no box 6 entry; box5 is followed directly by box7, and the page runs up to
		// box13.
		this.English["page5_box1_1"] = "yup!, that is exactly what it looks like ...\na zebra running for no particular reason ";
		this.English["page5_box2_1"] = "Why Am i running?";
		this.English["page5_box3_1"] = "oh, I know ! ... \ni heard a little noise\ntwo hours ago ..";
		this.English["page5_box4_1"] = "so, why do i keep\nrunning ??";
		this.English["page5_box5_1"] = "maybe it was just a bug .. ";
		this.English["page5_box5_2"] = "i’m such a\npussy sometimes";
		this.English["page5_box5_3"] = "“sometimes” ... sure ";
		this.English["page5_box7_1"] = "well, now I’m bored and hungry";
		this.English["page5_box8_1"] = "where is all the friggin grass ?!";
		this.English["page5_box9_1"] = "maybe that bug i heard\nearlier ate all the grass   ";
		this.English["page5_box9_2"] = "Mmhhh...\ninteresting";
		this.English["page5_box10_1"] = "oh, I’m gonna ask that crazy\ngoat with a weird jetpack (?)";
		this.English["page5_box11_1"] = "hello!, have you heard a\nbug noise around here?";
		this.English["page5_box11_2"] = "no, could be a bird,\nthere’ve been some\nmad ones lately";
		this.English["page5_box12_1"] = "where are you getting\nall the grass from ?";
		this.English["page5_box12_2"] = "from the sky";
		this.English["page5_box12_3"] = "take this jetpack and\nstop bodering me ...";
		this.English["page5_box13_1"] = "all my stripes\nup into the sky!";
		this.English["page5_box13_2"] = "that doesn’t even rhyme";
		
		// Page 6 has no box1 entry at all; its first key is page6_box2_1.
		this.English["page6_box2_1"] = "harry up!";
		this.English["page6_box3_1"] = "stop playing with\nyour tongue and\ncatch that leap";
		this.English["page6_box3_2"] = "my back is\nkilling me!";
		this.English["page6_box5_1"] = "we should find\nanother way\nto get food";
		this.English["page6_box5_2"] = "yeah .. and a\nchiropractor too";
		this.English["page6_box6_1"] = "what the ... ?!";
		this.English["page6_box7_1"] = "hey there neckless giraffes!";
		this.English["page6_box7_2"] = "I don’t know why\nyou guys are so short";
		this.English["page6_box7_3"] = "What ?!";
		this.English["page6_box7_4"] = "what do you\ncare?";
		this.English["page6_box7_5"] = "pussy";
		this.English["page6_box7_6"] = "nature ... is just weird ..";
		this.English["page6_box8_1"] = "anyway, I think you can make\na better use of this jetpack";
		this.English["page6_box8_2"] = "but you are gonna have to\nhelp me and my friends\nrecoverng all the gras";
		this.English["page6_box8_3"] = "get out!";
		this.English["page6_box8_4"] = "I’ll do it!";
		this.English["page6_box8_5"] = "nope";
		this.English["page6_box9_1"] = "I'm starting to feel\n taller, right?";
		this.English["page6_box9_2"] = "What?";
		
		// Page 7 has no entries for boxes 7 and 8; box6 is followed by box9.
		this.English["page7_box1_1"] = "Meanwhile .. a bunch of animals\nwhich call themself a team ...";
		this.English["page7_box1_2"] = "we should start\nplanting the grass";
		this.English["page7_box1_3"] = "yeah ... llama!\nI think this is the\nbest place to start";
		this.English["page7_box2_1"] = "Are you giving me\norders now?, zebra";
		this.English["page7_box2_2"] = "I’ll spit you\nin the face!";
		this.English["page7_box2_3"] = "no no, sorry";
		this.English["page7_box2_4"] = "Pussy ...";
		this.English["page7_box2_5"] = "haha";
		this.English["page7_box3_1"] = "wait!";
		this.English["page7_box3_2"] = "I have an idea";
		this.English["page7_box4_1"] = "hey guys!, are you hungry?";
		this.English["page7_box4_2"] = "we have a lot of grass and we are needing\nyour help as a trade off for some of it";
		this.English["page7_box4_3"] = "one of you would plant grass\nand the other would get more\nfrom the sky";
		this.English["page7_box5_1"] = "so ... wanna toss a coin?";
		this.English["page7_box5_2"] = "a coin? .. we are\nbad boys here";
		this.English["page7_box5_3"] = "yeah ... lets decide\nwith a fight!";
		this.English["page7_box6_1"] = "The winner use\nthe jetpack!";
		this.English["page7_box6_2"] = "I don’t care!";
		this.English["page7_box9_1"] = "wait!, wait!";
		this.English["page7_box9_2"] = "whaaaat!!!";
		this.English["page7_box10_1"] = "so if you don’t care\ncan I use the jetpack?";
		this.English["page7_box10_2"] = "yup ... no problem";
		this.English["page7_box11_1"] = "Oh .. you are sooo bad ...";
		this.English["page7_box11_2"] = "well, let’s get started!";
		this.English["page7_box12_1"] = "I’m a bad buffalo!";
		this.English["page7_box12_2"] = "you are not even\nclose to that";
			
		// Page 8 runs from box1 to box7 with every panel number present.
		this.English["page8_box1_1"] = "sheep!, could you stop\neating the grass and\nhelp planting it ?!";
		this.English["page8_box2_1"] = "heeeey .. how is the\nplanting going?";
		this.English["page8_box3_1"] = "hard work .. we are\nworking 24 hours";
		this.English["page8_box3_2"] = "yeah, and it peas me\noff watching that\nhippo doing party\nas we go here ...";
		this.English["page8_box3_3"] = "oh .. “party hippo”\nlet me talk with it";
		this.English["page8_box4_1"] = "Oh my ... you have to\nbe kidding me ..";
		this.English["page8_box5_1"] = "hey you!, how is \nthe water? .";
		this.English["page8_box5_2"] = "heeeeey bro ..\nsooo warm";
		this.English["page8_box5_3"] = "wanna join me?";
		this.English["page8_box6_1"] = "get you ass out of there\nand go get grass, damt it!";
		this.English["page8_box6_2"] = "ok ok .. relax bro ..";
		this.English["page8_box7_1"] = "I hope I can find\nsome margaritas up there";
		this.English["page8_box7_2"] = "Nope, you are soo wrong ..";
		
		// Page 9 box 1 has five balloons, _1 to _5.
		this.English["page9_box1_1"] = "the recovering work GOT REAL ..\noh! lazy goat! .. come on!";
		// This value and the next two are identical text stored under three distinct keys, so each
		// balloon can be looked up separately.
		this.English["page9_box1_2"] = "Work!";
		// A duplicate value is harmless because only duplicate keys would overwrite one another.
		this.English["page9_box1_3"] = "Work!";
		this.English["page9_box1_4"] = "Work!";
		this.English["page9_box1_5"] = "hehe!";
		this.English["page9_box2_1"] = "hey bro ... here is more\nfresh grass from the sky";
		this.English["page9_box2_2"] = "hehe good,\nif someone ask ...\nI was resting ..";
		this.English["page9_box3_1"] = "I think we should start watering the\ngrass, it’s been some time since last rain";
		this.English["page9_box3_2"] = "mmhh ... I saw an elephant\nnear which could help us\nwith that task";
		this.English["page9_box4_1"] = "how is the water?";
		this.English["page9_box4_2"] = "just fine ...";
		this.English["page9_box4_3"] = "a little cold ... my heater\nwas stolen the other day";
		this.English["page9_box5_1"] = "oh that’s too bad";
		this.English["page9_box5_2"] = "anyway, we need your help for\nwatering the grass we are planting ...";
		this.English["page9_box5_3"] = "sure!, let’s do it";
		this.English["page9_box7_1"] = "well, there it goes.";
		this.English["page9_box7_2"] = "do you guys need help\ngetting more grass ?";
		this.English["page9_box8_1"] = "yup!, hippo give it\nthe jetpack!";
		// Page 9 skips box 6, and its last entries are box9_1 and box9_2.
		this.English["page9_box8_2"] = "ok, i was starting\nto enjoy it ..";		
		this.English["page9_box9_1"] = "I'm scared this jetpack\nwon't take my weight";
		this.English["page9_box9_2"] = "Yeah, I'm pretty\nscared too";
		
		
		// Page 10 starts at box 2 and skips box 3.
		this.English["page10_box2_1"] = "is that an ..";
		this.English["page10_box4_1"] = "wow .. did you\nheard that ?";
		this.English["page10_box4_2"] = "yeah that sound\npretty bad";
		this.English["page10_box5_1"] = "hey there, are you ok?";
		this.English["page10_box5_2"] = "that was a pretty\nbad shock, right?";
		this.English["page10_box5_3"] = "i’m ok";
		this.English["page10_box5_4"] = "but I can’t get this\nbranch out of my face";
		this.English["page10_box6_1"] = "I wouldn’t get that out";
		this.English["page10_box6_2"] = "I think it could be worse";
		this.English["page10_box6_3"] = "so what should i do then?";
		this.English["page10_box6_4"] = "mmhh ... I have an idea";
		this.English["page10_box7_1"] = "some hours later ..";
		this.English["page10_box7_2"] = "there you go\nbrand new!";
		this.English["page10_box7_3"] = "but my face\nstill hurts ..";
		this.English["page10_box8_1"] = "yeah, that would be your\nproblem ...";
		this.English["page10_box8_2"] = "now it’s time for you\nto fly .. hehe";
		this.English["page10_box9_1"] = "Can I take a shower \nwith all this paint?";
		this.English["page10_box9_2"] = "I was thinking the same thing ...";
		
		// Page 11 jumps from box4 to box9, so boxes 5 to 8 have no text entries.
		this.English["page11_box1_1"] = "well, it seems animals\nhave got the food back";
		this.English["page11_box2_1"] = "this was really a big work";
		this.English["page11_box2_2"] = "yeah it looks like a lot of\nhard work, but it’s finally done";
		this.English["page11_box3_1"] = "so ... what happened?";
		this.English["page11_box3_2"] = "why did we have to recover\nthe grass in first place?";
		this.English["page11_box4_1"] = "I think nature works\nin weird ways";
		this.English["page11_box4_2"] = "maybe this happened\nas a need of balance";
		this.English["page11_box4_3"] = "I have no idea what\nyou’r talking about";
		this.English["page11_box4_4"] = "but I have the feeling\nthey are watching us";
		this.English["page11_box4_5"] = "waiting to take revenge";
		// This is the last comic entry in the English table, page 11, box 9.
		this.English["page11_box9_1"] = "the end";
		
	}
	
	/// <summary>
	/// Fills the Spanish table the same way CreateEnglish fills the English one, with the same
	/// section layout and the same key naming. Any key set in one table but not in the other reads
	/// back as null from the table that lacks it, because GetLanguage does no cross-language
	/// fallback per key.
	/// </summary>
	private void CreateSpanish() {
		// As in CreateEnglish, a new table replaces the field, so calling this again rebuilds it
		// rather than adding to it.
		this.Spanish = new System.Collections.Hashtable();
		
     	// ----------------- LOADING ---------------- //
		this.Spanish["loading"] = "Cargando ...";
		
     	// ----------------- MAIN MENU ---------------- //
		this.Spanish["main_exit"] = "Salir del juego?";
		// The same Spanish text is stored under both main_takeoff and buttons_takeoff, mirroring
		// the two English keys.
		this.Spanish["main_takeoff"] = "despegar";
		this.Spanish["main_comic"] = "comic";
		this.Spanish["main_settings"] = "configurar";
		
     	// ----------------- BUTTONS ---------------- //
		this.Spanish["buttons_cancel"] = "cancelar";
		this.Spanish["buttons_takeoff"] = "despegar";
		this.Spanish["buttons_save"] = "guardar";
		this.Spanish["buttons_no"] = "no";
		this.Spanish["buttons_yes"] = "si";
		
     	// ----------------- HEROS MENU ---------------- //
		this.Spanish["heros_title"] = "Héroes";
		// The heros_ stat labels and the ten animal names use the same keys as the English table,
		// so switching tables changes only the displayed text.
		this.Spanish["heros_life"] = "vida";
		this.Spanish["heros_damage"] = "daño";
		this.Spanish["heros_weight"] = "peso";
		this.Spanish["heros_loot"] = "botín";
		this.Spanish["heros_sheep"] = "oveja";
		this.Spanish["heros_cow"] = "vaca";
		this.Spanish["heros_llama"] = "llama";
		this.Spanish["heros_goat"] = "cabra";
		this.Spanish["heros_zebra"] = "cebra";
		this.Spanish["heros_giraffe"] = "girafa";
		this.Spanish["heros_buffalo"] = "búfalo";
		this.Spanish["heros_hippo"] = "hipo";
		this.Spanish["heros_elephant"] = "elefante";
		this.Spanish["heros_unicorn"] = "unicornio";
		this.Spanish["heros_free"] = "gratis";
		this.Spanish["heros_locked"] = "Bloqueado";
		
     	// ----------------- PAUSE MENU ---------------- //
		this.Spanish["pause_title"] = "descansando ...";
		this.Spanish["pause_resume"] = "Volver";
		this.Spanish["pause_godown"] = "recolectar\ny bajar";
		
     	// ----------------- END GAME MENU ---------------- //
		this.Spanish["endgame_title"] = "derribado!";
		this.Spanish["endgame_continue"] = "salir";
		this.Spanish["endgame_retry"] = "reintentar";
		this.Spanish["grass_left"] = "para el próximo desbloqueo!";
		
     	// ----------------- SETTINGS MENU ---------------- //
		this.Spanish["settings_title"] = "Configuración";
		this.Spanish["settings_language"] = "lenguaje";
		// Kept in English on purpose: each language option shows its own name in both tables.
		this.Spanish["settings_english"] = "english";
		this.Spanish["settings_spanish"] = "español";
		this.Spanish["settings_mastervol"] = "volumen principal";
		this.Spanish["settings_musicvol"] = "volumen de musica";
		this.Spanish["settings_fxvol"] = "volumen de sonidos";
		this.Spanish["settings_reset"] = "reiniciar\njuego";
		this.Spanish["settings_reset_alert"] = "se eliminará todo el progreso del juego.\nestá seguro?.";
		
     	// ----------------- POWER UPS ---------------- //
		this.Spanish["pu_new"] = "Nuevo!";
		this.Spanish["pu_title_locked"] = "Bloqueado!";
		// The Spanish power-up descriptions keep the same "\n\n" headline layout as the English
		// ones, though the line breaks fall at different words.
		this.Spanish["pu_desc_locked"] = "No tan rápido!\n\nAgarra más pasto para\ndesbloquear este poder!";
		this.Spanish["pu_title_bigshot"] = "Gran Disparo";
		this.Spanish["pu_desc_bigshot"] = "Fácil de acertar!\n\nIncrementa el disparo 2\nveces su tamaño.";
		this.Spanish["pu_title_coinsx2"] = "Monedas x2";
		this.Spanish["pu_desc_coinsx2"] = "Hacete Rico!\n\nIncrementa la caída\nde monedas por 2";
		this.Spanish["pu_title_magnetcoin"] = "Imán de Monedas";
		this.Spanish["pu_desc_magnetcoin"] = "Cansado de agarrar monedas?\n\nDeja que vengan solas!";
		this.Spanish["pu_title_trippleshot"] = "Triple Disparo";
		this.Spanish["pu_desc_trippleshot"] = "Uno no alcanza!\n\nDispara por 3, ningun\npajaro escapará.";
		this.Spanish["pu_title_coinsx3"] = "Monedas x3";
		this.Spanish["pu_desc_coinsx3"] = "Hacete Millonario!\n\nIncrementa la caída\nde monedas por 3";
		this.Spanish["pu_title_shield"] = "Escudo Burbuja";
		this.Spanish["pu_desc_shield"] = "Duele?\n\nNunca más! Nada\npuede tocarte ahora!";
		this.Spanish["pu_title_rays"] = "Lanza Rayos";
		this.Spanish["pu_desc_rays"] = "Pongamonos Eléctricos!\n\nPulveriza pajaros\ncuando se te acerquen.";
		this.Spanish["pu_title_timer"] = "Reloj del Tiempo";
		this.Spanish["pu_desc_timer"] = "Querés una maquina del tiempo?\n\nCongela el tiempo y\ndisfruta atravesarlo.";
		this.Spanish["pu_title_magnetgrass"] = "Libera Pasto";
		this.Spanish["pu_desc_magnetgrass"] = "Esas nubes molestas!\n\nDeja que exploten\na medida que te acercas.";
		
     	// ----------------- TUTORIAL MESSAGES ---------------- //
		this.Spanish["tuto_0"] = "Hola!, Vamos a buscar pasto.\nApunta donde quieres ir y\nusa el Propulsor para tener impulso.";
		// Spanish tutorial texts use the same tuto_0 to tuto_5 keys. Line counts can differ from
		// the English text, since the "\n" positions are chosen per language.
		this.Spanish["tuto_1"] = "Ahí hay pasto!. Para agarrarlo primero\ntenemos que eliminar la nube.\nDispara a esa nube!";
		this.Spanish["tuto_2"] = "Bien!.\nAhora agarra el pasto!";
		this.Spanish["tuto_3"] = "Mira de cerca este cuadrado, es tu vida.\nVerde es bueno\nSi se pone Roja estas en problemas.";
		this.Spanish["tuto_4"] = "Uh!. Escuchaste eso?\nParece un pajaro enojado.\nDisparale también!, no dejes que te toque!";
		this.Spanish["tuto_5"] = "Sigue obteniendo pasto!\nPero cuidado con los pajaros,\na ellos no les gustas";
		
     	// ----------------- COMIC PAGES ---------------- //
		
		this.Spanish["comic_bottom"] = "Atrapa más para la siguiente página del Comic!";
		
		// Spanish comic entries reuse the pageN_boxM_K keys, including the same skipped panel
		// numbers as the English pages.
		this.Spanish["page1_box1_1"] = "un dia normal\nen el medio de la nada";
		this.Spanish["page1_box1_2"] = "nada lujoso, solo una\noveja muerta de hambre..";
		this.Spanish["page1_box2_1"] = "tengo taaanta hambre, estoy\nsegura de que debería haber\npasto en el suelo";
		this.Spanish["page1_box2_2"] = "me duele mucho el\ncuello, 2 días seguidos\nbuscando comida";
		this.Spanish["page1_box3_1"] = "Estirando ...";
		this.Spanish["page1_box4_1"] = "que car ... ?!";
		this.Spanish["page1_box5_1"] = "por qué mi comida\nestá allá arriba\nen el cielo ?!.\nEs algún tipo de\nbroma?";
		this.Spanish["page1_box6_1"] = "tengo que llegar\nahí, como sea";
		this.Spanish["page1_box7_1"] = "ah si!, que\ninteligente soy!";
		this.Spanish["page1_box7_2"] = "Uh, esto va a ser llevar\nun rato .. oveja estupida!\nNo tengo tiempo para esto";
		this.Spanish["page1_box8_1"] = "ey idiota!,\nusa esto";
		this.Spanish["page1_box9_1"] = "Ah y ahora que sé lo\nrápida que sos. Usa\neste arma también.";
		this.Spanish["page1_box9_2"] = "allá arriba hay\nunos animales\nno muy amistosos";
		this.Spanish["page1_box10_1"] = "oh seh, ahora estoy lista!";
		this.Spanish["page1_box10_2"] = "seh, seh ... vé \npor el pasto, maldita sea!";
		
		// Page 2 here also sets boxes 1, 3, 4, 5, 6 and 8 only.
		this.Spanish["page2_box1_1"] = "otro día normal\nen el medio de la nada";
		this.Spanish["page2_box1_2"] = "nada muy lujoso\nmisma oveja estupida\ncon un buen jetpack, mucho pasto\ny almorzando un poco";
		this.Spanish["page2_box3_1"] = "Qué queres?";
		this.Spanish["page2_box3_2"] = "estaba caminando por allá y ví\nque tenes toneladas de pasto";
		this.Spanish["page2_box3_3"] = "de donde lo sacaste ?";
		this.Spanish["page2_box3_4"] = "larga historia ...";
		this.Spanish["page2_box4_1"] = ".. y se puso bastante\ncomplicado allá\narriba";
		this.Spanish["page2_box4_2"] = "es todo?, larga historia?";
		this.Spanish["page2_box4_3"] = "sólo me dijiste que se\npuso complicado allá donde?,\nde que estas hablando?";
		this.Spanish["page2_box5_1"] = "bueno .. puedo comer algo de ese\npasto?, estoy muerto de hambre";
		this.Spanish["page2_box5_2"] = "mmm ... nop,\nbuscate el tuyo";
		this.Spanish["page2_box6_1"] = "maldita sea oveja\negoista! dame eso";
		this.Spanish["page2_box8_1"] = "Santa Vaca!\nEsto se pone salvaje";
		this.Spanish["page2_box8_2"] = "bueh ... ahí vamos";
		
		this.Spanish["page3_box1_1"] = "mientras tanto ... 2 llamas\nhablando temas importantes";
		this.Spanish["page3_box1_2"] = "Te apuesto a que puedo\nescupir y pegarle a esa\nroca desde acá";
		this.Spanish["page3_box1_3"] = "queeeeeee?!";
		this.Spanish["page3_box1_4"] = "no hay forma!";
		this.Spanish["page3_box2_1"] = "Yo te apuesto a que no podes atajar\ntu escupitajo escupiendo para arriba";
		this.Spanish["page3_box2_2"] = "asqueroso, pero puedo\nhacerlo al igual que le\npegaría a esa roca";
		this.Spanish["page3_box3_1"] = "No, no podes hacerlo al igual\nque las vacas no vuelan, punto";
		this.Spanish["page3_box5_1"] = "Te dije!, puedo hacerlo al\nigual que esa vaca puede volar!";
		this.Spanish["page3_box5_2"] = "me da igual ..";
		this.Spanish["page3_box6_1"] = "Voy a agarrar a esa vaca\nYo también quiero volar!";
		this.Spanish["page3_box6_2"] = "nos escupimos luego...";
		this.Spanish["page3_box7_1"] = "Tal vez podría escupir y\npegarle a esa roca desde acá";
		this.Spanish["page3_box8_1"] = "ey vaca! ... bajá acá!\ndame ese jetpack o preparate\npara la golpiza que te daré";
		this.Spanish["page3_box9_1"] = "jeje! La vaca lo disfrutó\nahora vuelo yo .. ";
		this.Spanish["page3_box9_2"] = "ahh bueh ..";
		
		// Page 4 in Spanish likewise starts at box 1 and continues at box 3.
		this.Spanish["page4_box1_1"] = "algún tiempo después ...";
		this.Spanish["page4_box3_1"] = "Ey viejo!, cómo andan tus cosas?";
		this.Spanish["page4_box3_2"] = "No mucho por acá.\ntratando de pegarle a\nla roca .. estoy ahí";
		this.Spanish["page4_box3_3"] = "no está ni cerca ...";
		this.Spanish["page4_box4_1"] = "Al final agarré a la vaca y\ntambién hay una oveja voladora";
		this.Spanish["page4_box4_2"] = "Interesante,\npor favor,\ncontame más";
		this.Spanish["page4_box4_3"] = "si!, están armando\nun equipo por\nla causa";
		this.Spanish["page4_box4_4"] = "algo sobre\nrecuperar todo\nel pasto ..";
		this.Spanish["page4_box4_5"] = "quieres unirte?!";
		this.Spanish["page4_box5_1"] = "dejame pensarlo bien ..";
		this.Spanish["page4_box5_2"] = "pero esa cabra loca definitivamente\nestá buscando una nueva aventura";
		this.Spanish["page4_box5_3"] = "que hace ahí arriba?";
		this.Spanish["page4_box5_4"] = "No tengo idea ... pero parece\nque necesita un hobby urgente";
		this.Spanish["page4_box6_1"] = "ey cabra!, qué estás\nhaciendo ahí arriba? ";
		this.Spanish["page4_box6_2"] = "No lo sé ... pero estoy\ntaaan cerca de esa nube";
		this.Spanish["page4_box6_3"] = "yo sé como llegar\na esa nube rápido y fácil";
		this.Spanish["page4_box7_1"] = "Llevemos esto a un\n nuevo nivel";
		this.Spanish["page4_box7_2"] = "Esto se pone loco";
		
		this.Spanish["page5_box1_1"] = "sip!, eso es exactamente lo que parece\nuna cebra corriendo sin razón particular";
		this.Spanish["page5_box2_1"] = "por qué corro?";
		this.Spanish["page5_box3_1"] = "ah, ya sé! ...\nescuché un ruido\nhace dos horas ..";
		this.Spanish["page5_box4_1"] = "entonces, por qué\nsigo corriendo?";
		this.Spanish["page5_box5_1"] = "por ahí sólo fue un bicho";
		this.Spanish["page5_box5_2"] = "soy tan cobarde\nalgunas veces";
		this.Spanish["page5_box5_3"] = "“Algunas veces”, seguro";
		this.Spanish["page5_box7_1"] = "ahora estoy aburrido y hambriento";
		this.Spanish["page5_box8_1"] = "dondé está todo el maldito pasto?";
		this.Spanish["page5_box9_1"] = "tal vez ese bicho que escuché\nantes se lo comió todo";
		this.Spanish["page5_box9_2"] = "Mmmm... \ninteresante";
		this.Spanish["page5_box10_1"] = "ah, le voy a preguntar a esa\ncabra loca con un jetpack (?)";
		this.Spanish["page5_box11_1"] = "hola!, escuchó un ruido\nde un bicho por acá?";
		this.Spanish["page5_box11_2"] = "no, pudo haber sido\nun pajaro hay\nalgunos malos";
		this.Spanish["page5_box12_1"] = "de donde sacaste\ntodo ese pasto?";
		this.Spanish["page5_box12_2"] = "del cielo";
		this.Spanish["page5_box12_3"] = "toma esté jetpack y\ndeja de molestarme";
		this.Spanish["page5_box13_1"] = "todas mis rayas\na cielo arriba!";
		this.Spanish["page5_box13_2"] = "eso ni siquiera rima";
		
		// Page 6 in Spanish also begins at box2_1, with no box 1 entry.
		this.Spanish["page6_box2_1"] = "apurate!";
		this.Spanish["page6_box3_1"] = "deja de jugar con\ntu lengua y \nagarra esa hoja!";
		this.Spanish["page6_box3_2"] = "me mata mi\nespalda!";
		this.Spanish["page6_box5_1"] = "deberíamos buscar\notra manera\nde comer";
		this.Spanish["page6_box5_2"] = "si .. y también un\nquiropráctico!";
		this.Spanish["page6_box6_1"] = "que car...";
		this.Spanish["page6_box7_1"] = "ey jirafas de cuello corto";
		this.Spanish["page6_box7_2"] = "no sé porque ustedes\nson tan cortas";
		this.Spanish["page6_box7_3"] = "Qué ?!";
		this.Spanish["page6_box7_4"] = "qué te\nImporta?";
		this.Spanish["page6_box7_5"] = "nena";
		this.Spanish["page6_box7_6"] = "la naturaleza .. es rara..";
		this.Spanish["page6_box8_1"] = "bueno, creo que le van a dar\nun mejor uso a este jetpack";
		this.Spanish["page6_box8_2"] = "pero van a tener que\nayudar a mis amigos\na recuperar el pasto";
		this.Spanish["page6_box8_3"] = "tomatela!";
		this.Spanish["page6_box8_4"] = "yo lo hago!";
		this.Spanish["page6_box8_5"] = "paso";
		this.Spanish["page6_box9_1"] = "Empiezo a sentirme\n mas alto, no?";
		this.Spanish["page6_box9_2"] = "Qué?";
		
		this.Spanish["page7_box1_1"] = "mientras tanto ... algunos animales\nque se llaman a sí mismos equipo";
		this.Spanish["page7_box1_2"] = "deberíamos empezar\na plantar el pasto";
		this.Spanish["page7_box1_3"] = "si! .. llama! creo\nque este es el mejor\nlugar para empezar";
		this.Spanish["page7_box2_1"] = "ahora me das\nordenes?, cebra";
		this.Spanish["page7_box2_2"] = "te escupo\nla cara!";
		this.Spanish["page7_box2_3"] = "no no, perdón";
		this.Spanish["page7_box2_4"] = "Nena ...";
		this.Spanish["page7_box2_5"] = "jaja";
		this.Spanish["page7_box3_1"] = "espera!";
		this.Spanish["page7_box3_2"] = "tengo una idea";
		this.Spanish["page7_box4_1"] = "ey locos, tienen hambre?";
		this.Spanish["page7_box4_2"] = "tenemos mucho pasto y necesitamos\nsu ayuda a cambio de un poco del mismo";
		this.Spanish["page7_box4_3"] = "uno de ustedes plantaría\ny el otro iría a buscar\nmas al cielo";
		this.Spanish["page7_box5_1"] = "tiramos la una moneda?";
		this.Spanish["page7_box5_2"] = "una moneda?,\nsomos chicos malos";
		this.Spanish["page7_box5_3"] = "seh .. decidamos\ncon una pelea!";
		this.Spanish["page7_box6_1"] = "el ganador usa\nel jetpack";
		this.Spanish["page7_box6_2"] = "no me importa!";
		this.Spanish["page7_box9_1"] = "pará!, pará!";
		this.Spanish["page7_box9_2"] = "queeeeeee!!!";
		this.Spanish["page7_box10_1"] = "si no te importa, puedo\nusar el jetpack?";
		this.Spanish["page7_box10_2"] = "si .. no hay problema";
		this.Spanish["page7_box11_1"] = "ah .. que chicos malos!";
		this.Spanish["page7_box11_2"] = "bueno, empecemos!";
		this.Spanish["page7_box12_1"] = "soy un bufalo malo!";
		this.Spanish["page7_box12_2"] = "no estás ni cerca\nde serlo";
		
		this.Spanish["page8_box1_1"] = "oveja!, podes parar de\ncomerte el pasto y\nayudar a plantarlo ?!";
		this.Spanish["page8_box2_1"] = "eyy ... como va la\nplantada de pasto?";
		this.Spanish["page8_box3_1"] = "trabajo duro ... le\ndamos las 24 horas";
		this.Spanish["page8_box3_2"] = "si, y me molesta ver\na ese hipo haciendo\nfiesta mientras\ntrabajamos ..";
		this.Spanish["page8_box3_3"] = "ah ... hipo fiestero\nyo me encargo ..";
		this.Spanish["page8_box4_1"] = "ah bueh .. esto tiene\nque ser una broma";
		this.Spanish["page8_box5_1"] = "jejey! .. cómo\nestá el agua?";
		this.Spanish["page8_box5_2"] = "eeeyy hermano..\nmuuy templada";
		this.Spanish["page8_box5_3"] = "te quieres unir?";
		this.Spanish["page8_box6_1"] = "saca tu culo de ahi y\nbusca pasto, maldita sea!";
		this.Spanish["page8_box6_2"] = "bueno, relajate ..";
		this.Spanish["page8_box7_1"] = "Espero encontrar unas\nmargaritas allá arriba";
		this.Spanish["page8_box7_2"] = "Nop, estás muy equivocado..";
		
		// Page 9 box 1 again has five balloons; _2 to _4 hold identical text under distinct keys.
		this.Spanish["page9_box1_1"] = "la recuperación de pasto está\na full.. bueh! cabra vaga! .. dale!";
		this.Spanish["page9_box1_2"] = "trabajen!";
		this.Spanish["page9_box1_3"] = "trabajen!";
		this.Spanish["page9_box1_4"] = "trabajen!";
		this.Spanish["page9_box1_5"] = "jeje";
		this.Spanish["page9_box2_1"] = "hermano .. acá tengo más\npasto fresco del cielo";
		this.Spanish["page9_box2_2"] = "jeje genial,\nsi alguien pregunta\nestaba descansando";
		this.Spanish["page9_box3_1"] = "creo que deberíamos empezar a regar\nel pasto, hace mucho que no llueve";
		this.Spanish["page9_box3_2"] = "mmm .. ví un elefante cerca\nel cual nos podría ayudar\na regar el pasto";
		this.Spanish["page9_box4_1"] = "cómo está el agua?";
		this.Spanish["page9_box4_2"] = "Bien ..";
		this.Spanish["page9_box4_3"] = "un poco fría ... me robarón\nel calentador el otro día";
		this.Spanish["page9_box5_1"] = "ah .. que mal, che";
		this.Spanish["page9_box5_2"] = "bueno, necesitamos tu ayuda para\nregar el pasto que estamos plantando";
		this.Spanish["page9_box5_3"] = "dale!, no hay drama";
		this.Spanish["page9_box7_1"] = "bueno, ahí está";
		this.Spanish["page9_box7_2"] = "necesitan ayuda para\nbuscar mas pasto?";
		this.Spanish["page9_box8_1"] = "sip!, hipo entregale\nel jetpack";
		this.Spanish["page9_box8_2"] = "bueno, lo estaba\ndisfrutando";		
		this.Spanish["page9_box9_1"] = "Temo que este jetpack\nno aguante mi peso";
		this.Spanish["page9_box9_2"] = "Si, yo tambié\n temo lo mismo";
		
		
		// Page 10 in Spanish starts at box 2 and skips box 3.
		this.Spanish["page10_box2_1"] = "es eso un ...";
		this.Spanish["page10_box4_1"] = "epa!, \nescucharon eso?";
		this.Spanish["page10_box4_2"] = "seh, eso sonó\nbastante mal";
		this.Spanish["page10_box5_1"] = "ey ... estás bien?";
		this.Spanish["page10_box5_2"] = "eso fue un golpe\nbastante feo, no?";
		this.Spanish["page10_box5_3"] = "estoy bien";
		this.Spanish["page10_box5_4"] = "pero no me puedo sacar\nesta rama de la cara";
		this.Spanish["page10_box6_1"] = "yo no la sacaría ..";
		this.Spanish["page10_box6_2"] = "creo que puede ser peor";
		this.Spanish["page10_box6_3"] = "entonces que hago?";
		this.Spanish["page10_box6_4"] = "mmm .. tengo una idea";
		this.Spanish["page10_box7_1"] = "unas horas después";
		this.Spanish["page10_box7_2"] = "ahí va, como\nnuevo!";
		this.Spanish["page10_box7_3"] = "pero aún me\nduele la cara";
		this.Spanish["page10_box8_1"] = "seh .. ese sería un\nproblema tuyo";
		this.Spanish["page10_box8_2"] = "ahora es momento\nde ponerte a volar";
		this.Spanish["page10_box9_1"] = "Me puedo duchar con\ntoda esta pintura?";
		this.Spanish["page10_box9_2"] = "Estaba pensando lo mismo ..";
		
		// Page 11 in Spanish jumps from box4 to box9.
		this.Spanish["page11_box1_1"] = "parece que los animales\nrecuperaron la comida";
		this.Spanish["page11_box2_1"] = "esto fue un trabajo duro";
		this.Spanish["page11_box2_2"] = "si, se vé como un gran trabajo\nfinalmente está terminado";
		this.Spanish["page11_box3_1"] = "entonces, qué pasó?";
		this.Spanish["page11_box3_2"] = "por qué tuvimos que recuperar\nel pasto en primer lugar?";
		this.Spanish["page11_box4_1"] = "yo creo que la naturaleza\nactua de forma extraña";
		this.Spanish["page11_box4_2"] = "puede que esto fue una\nnecesidad de balance";
		this.Spanish["page11_box4_3"] = "no tengo idea de que\nestás hablando";
		this.Spanish["page11_box4_4"] = "pero siento que nos\nestán mirando";
		this.Spanish["page11_box4_5"] = "esperando su revancha";
		// This is the last Spanish entry. Nothing further is added after the method returns, and
		// GetLanguage reads only the tables as built here.
		this.Spanish["page11_box9_1"] = "fin";
		
	}
	
}
#endregion LanguagesHash
