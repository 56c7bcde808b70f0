/*
 * Builds the fixed content of the front end when it is constructed. It makes a list of credits
 * lines with hand-set vertical positions, text sizes and string ids, and two arrays of styled
 * paragraphs for a terms-of-use text and a privacy-policy text. Each block builds its data in a
 * local variable and assigns it to a field only after every entry is set. The constructor then
 * keeps the supplied delegate and allocates a vertex buffer, plus position, colour and index
 * arrays, for drawing spokes. The justification enum declared here is the alignment type that each
 * credits line carries.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.Core.Audio;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.Core.Application;
using Sce.PlayStation.Core.Environment;



/// <summary>
/// Horizontal alignment choices for a line of text. Every credits line built in the constructor
/// below uses the centre value, so the other two are not used here.
/// </summary>
public enum e_horizontalJustification
{
	/// <summary>
	/// With no explicit values, the members are 0, 1 and 2 in declaration order. Reordering them
	/// changes the integer behind each name, which matters for any stored or cast value.
	/// </summary>
	LEFTJUSTIFIED,
	RIGHTJUSTIFIED,
	CENTREJUSTIFIED
};

public partial class CLgame2FrontEnd
{
	/// <summary>
	/// Stores the delegate but never calls it, so the constructor does not test it and a null
	/// argument is simply stored. The work runs in three brace-scoped blocks: credits, terms
	/// paragraphs and privacy paragraphs. The braces keep the many line and paragraph locals from
	/// reaching the graphics setup at the end.
	/// </summary>
	public CLgame2FrontEnd( CLgame2FrontEndDelegate _game2FrontEndDelegate )
	{
		{
			// Credits alternate heading lines and name lines, all given absolute y values. Each
			// group starts 125 below the last name of the group before it, and its first name is
			// 75 below the heading. Further names in the same group follow at steps of 50. No y
			// value is computed, so a change is made by hand.
			creditsLine line = new creditsLine();
			// 1050 is the smallest y in the list, so the credits block begins at this value and
			// every later line lies beyond it.
			line.y = 1050.0f;
			line.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			// Headings use size 40 and names use 34. That is the only styling difference between
			// the two kinds of line, since all of them share centre alignment.
			line.textSize = 40.0f;
			line.stringNum = e_stringNum.STRING_PROGRAMMING;
			// First name under the first heading: 1050 + 75 = 1125.
			creditsLine line2 = new creditsLine();
			line2.y = 1125.0f;
			line2.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			// Name size, the same for every name line in the list.
			line2.textSize = 34.0f;
			line2.stringNum = e_stringNum.STRING_STEVE_IXBEMEX;
			// A new group starts 125 past the previous name, 1125 + 125 = 1250. This gap is wider
			// than the 75 gap between a heading and its first name.
			creditsLine line3 = new creditsLine();
			line3.y = 1250.0f;
			line3.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line3.textSize = 40.0f;
			line3.stringNum = e_stringNum.STRING_DESIGN_SETUP;
			// First of two names under this heading, 1250 + 75 = 1325.
			creditsLine line4 = new creditsLine();
			line4.y = 1325.0f;
			line4.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line4.textSize = 34.0f;
			line4.stringNum = e_stringNum.STRING_MARTIN_MIVIRIO;
			// A second name in the same group steps only 50 down, 1325 + 50 = 1375.
			creditsLine line5 = new creditsLine();
			line5.y = 1375.0f;
			line5.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line5.textSize = 34.0f;
			// Reuses the string id of line2, so one string appears under two headings. Changing
			// that string-table entry changes both lines.
			line5.stringNum = e_stringNum.STRING_STEVE_IXBEMEX;
			// Next heading at 1375 + 125 = 1500.
			creditsLine line6 = new creditsLine();
			line6.y = 1500.0f;
			line6.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line6.textSize = 40.0f;
			line6.stringNum = e_stringNum.STRING_ART;
			// Single name under the heading at 1500, placed at 1500 + 75 = 1575.
			creditsLine line7 = new creditsLine();
			line7.y = 1575.0f;
			line7.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line7.textSize = 34.0f;
			line7.stringNum = e_stringNum.STRING_LEE_RENLEZA;
			// Heading at 1575 + 125 = 1700.
			creditsLine line8 = new creditsLine();
			line8.y = 1700.0f;
			line8.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line8.textSize = 40.0f;
			line8.stringNum = e_stringNum.STRING_SOUND_MUSIC;
			// Single name at 1700 + 75 = 1775.
			creditsLine line9 = new creditsLine();
			line9.y = 1775.0f;
			line9.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line9.textSize = 34.0f;
			line9.stringNum = e_stringNum.STRING_GRAEME_ALVOLIX;
			// Heading at 1775 + 125 = 1900.
			creditsLine line10 = new creditsLine();
			line10.y = 1900.0f;
			line10.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line10.textSize = 40.0f;
			line10.stringNum = e_stringNum.STRING_ADDITIONAL_PROGRAMMING;
			// First of two names at 1900 + 75 = 1975.
			creditsLine line11 = new creditsLine();
			line11.y = 1975.0f;
			line11.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line11.textSize = 34.0f;
			line11.stringNum = e_stringNum.STRING_BRINONEX_INTERACTIVE;
			// Second name at 1975 + 50 = 2025, the same in-group step used at 1375.
			creditsLine line12 = new creditsLine();
			line12.y = 2025.0f;
			line12.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line12.textSize = 34.0f;
			line12.stringNum = e_stringNum.STRING_FALLEN_TREE_GAMES;
			// Last heading at 2025 + 125 = 2150.
			creditsLine line13 = new creditsLine();
			line13.y = 2150.0f;
			line13.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line13.textSize = 40.0f;
			line13.stringNum = e_stringNum.STRING_QA;
			// Final line at 2150 + 75 = 2225, the largest y. The list spans 1050 to 2225, 1175
			// units in all. Inserting a line in the middle means shifting every later y by hand.
			creditsLine line14 = new creditsLine();
			line14.y = 2225.0f;
			line14.horizontalJustification = e_horizontalJustification.CENTREJUSTIFIED;
			line14.textSize = 34.0f;
			line14.stringNum = e_stringNum.STRING_QA_1;
			// Entries are listed in ascending y, each heading before its names, for 14 lines in
			// total. A new array is built for each instance rather than shared between instances.
			creditsLines = new creditsLine[]
			{
				line,
				line2,
				line3,
				line4,
				line5,
				line6,
				line7,
				line8,
				line9,
				line10,
				line11,
				line12,
				line13,
				line14
			};
		}
		{
			// Terms paragraphs fill fixed slots 0 to 120 of an array sized 121. Adding a paragraph
			// needs both a new slot and a larger size, or the write throws
			// IndexOutOfRangeException. A slot that is never written stays null.
			feParagraph[] tosParagraphs = new feParagraph[121];
			// The title uses size 30, between the 32 of the section headings and the 20 of body
			// text. Indent 0 puts it flush with the left edge used by the preamble.
			tosParagraphs[0] = new feParagraph
			{
				fontSize = 30.0f,
				indentX = 0.0f,
				str = "CRASH LAB LIMITED: TERMS OF USE - TWIST PILOT"
			};
			// Preamble body entries take slots 1 to 4, all at indent 0 and size 20.
			tosParagraphs[1] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "This licence agreement (\"Licence\") is a legal agreement between you (Licensee or you) and Crash Lab Limited, PO Box 1000, Sampletown, ST1 1AA (Licensor, us or we) for:"
			};
			// This entry and the next are dash-prefixed list items. They stay at indent 0, like
			// the sentence that introduces them, so only the leading dash marks them as items.
			tosParagraphs[2] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- Twist Pilot (\"Application\"); and"
			};
			tosParagraphs[3] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- any associated electronic documentation (\"Documentation\")."
			};
			// Last preamble entry before the first size-32 heading at slot 5.
			tosParagraphs[4] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "We licence use of the Application and Documentation to you on the basis of this Licence. We do not sell the Application or Documentation to you. We remain the owners of the Application and Documentation at all times."
			};
			// Size 32 marks a heading. Every numbered section title below uses the same size, so
			// in this array 32 means heading and 20 means body.
			tosParagraphs[5] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "IMPORTANT NOTICE TO ALL USERS:"
			};
			// Three dash items at slots 6 to 8 sit under the heading at slot 5. They keep indent 0
			// because nothing in the preamble is indented.
			tosParagraphs[6] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- YOUR USE OF THE APPLICATION IS ALSO GOVERNED BY OUR PRIVACY POLICY (TAP THE PRIVACY POLICY BUTTON TO VIEW) AND, TO THE EXTENT APPLICABLE (i) THE TERMS AND CONDITIONS OF THE APPLICABLE PLATFORM, AND (ii) THE TERMS AND CONDITIONS OF THE APPLICABLE CARRIER."
			};
			tosParagraphs[7] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- BY PROCEEDING TO DOWNLOAD OR USE THIS APPLICATION YOU AGREE TO THE TERMS OF THIS LICENCE AND OUR PRIVACY POLICY WHICH WILL BIND YOU."
			};
			// Last preamble item; numbered sections begin at slot 9.
			tosParagraphs[8] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- IF YOU DO NOT AGREE TO THE TERMS OF THIS LICENCE, WE ARE UNWILLING TO LICENSE THE APPLICATION TO YOU AND YOU MUST DISCONTINUE USE OF THE APPLICATION NOW AND UNINSTALL THE APPLICATION FROM YOUR MOBILE DEVICE."
			};
			// First numbered heading. From here on, indent follows the depth of the clause number
			// in steps of 20: section titles at 0, two-part numbers at 20, three-part at 40 and
			// four-part at 60.
			tosParagraphs[9] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "1 Grant and scope of licence"
			};
			// Two-part clause number, so indent 20.
			tosParagraphs[10] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "1.1 Subject to you agreeing to abide by the terms of this Licence, we hereby grant to you a non-exclusive, non-transferable licence to use the Application on the terms of this Licence."
			};
			// Introduces slots 12 and 13, which sit one step deeper at 40.
			tosParagraphs[11] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "1.2 You may:"
			};
			// Three-part number, indent 40.
			tosParagraphs[12] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "1.2.1 download, install and use the Application for your private non-commercial use; and"
			};
			// Last entry of section 1; slot 14 opens section 2.
			tosParagraphs[13] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "1.2.2 receive and use any free supplementary software code or update of the Application incorporating \"patches\" and corrections of errors as may be provided by us from time to time."
			};
			// Section 2 runs from slot 14 to 31. It has the deepest nesting in the text and is the
			// only section besides section 11 to reach indent 60.
			tosParagraphs[14] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "2 Restrictions"
			};
			// Introduces the items 2.1.1 to 2.1.5. These occupy slots 16 to 19 and then slot 23,
			// because a nested list interrupts them.
			tosParagraphs[15] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "2.1 Except as expressly set out in this Licence or as permitted by any local law, you undertake:"
			};
			// Indent 40 for the first child of the clause at slot 15.
			tosParagraphs[16] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.1.1 not to copy the Application or Documentation except where such copying is incidental to normal use of the Application;"
			};
			tosParagraphs[17] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.1.2 not to rent, lease, sub-license, loan, translate, merge, adapt, vary or modify the Application or Documentation;"
			};
			tosParagraphs[18] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.1.3 not to make alterations to, or modifications of, the whole or any part of the Application, nor permit the Application or any part of it to be combined with, or become incorporated in, any other programs;"
			};
			// This clause opens its own sublist at slots 20 to 22 before the list from slot 15
			// resumes at slot 23.
			tosParagraphs[19] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.1.4 not to disassemble, decompile, reverse engineer or create derivative works based on, the whole or any part of the Application nor attempt to do any such thing except to the extent that (by virtue of section 296A of the Copyright, Designs and patents Act 1988) such actions cannot be prohibited because they are essential for the purpose of achieving inter-operability of the Application with another software program, and provided that the information obtained by you during such activities:"
			};
			// Four-part number, so it uses indent 60, the deepest in this array.
			tosParagraphs[20] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 60.0f,
				str = "2.1.4.1 is used only for the purpose of achieving inter-operability of the Application with another software program;"
			};
			tosParagraphs[21] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 60.0f,
				str = "2.1.4.2 is not unnecessarily disclosed or communicated without the Licensor's prior written consent to any third party; and"
			};
			// Last of the indent-60 items; the next slot steps back to 40.
			tosParagraphs[22] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 60.0f,
				str = "2.1.4.3 is not used to create any software which is substantially similar to the Application; and"
			};
			// Returns to indent 40 to continue the sibling list that began at slot 16.
			tosParagraphs[23] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.1.5 not to provide or otherwise make available the Application in whole or in part (including but not limited to program listings, object and source program listings, object code and source code), in any form to any person without prior written consent from the Licensor."
			};
			// Second introducing clause of section 2, at indent 20. Its items take slots 25 to 31
			// at indent 40.
			tosParagraphs[24] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "2.2 You may not use the Application:"
			};
			// First of seven items; all of them share indent 40 and size 20.
			tosParagraphs[25] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.2.1 in any way that breaches any applicable local, national or international law or regulation;"
			};
			tosParagraphs[26] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.2.2 in any way that is unlawful or fraudulent, or has any unlawful or fraudulent purpose or effect;"
			};
			tosParagraphs[27] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.2.3 for the purpose of harming or attempting to harm minors in any way;"
			};
			tosParagraphs[28] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.2.4 to send, knowingly receive, upload, download, use or re-use any material which does not comply with our content standards in clause 4 below;"
			};
			tosParagraphs[29] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.2.5 to transmit, or procure the sending of, any unsolicited or unauthorised advertising or promotional material or any other form of similar solicitation (spam);"
			};
			tosParagraphs[30] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.2.6 to knowingly transmit any data, send or upload any material that contains viruses, Trojan horses, worms, time-bombs, keystroke loggers, spyware, adware or any other harmful programs or similar computer code designed to adversely affect the operation of any computer software or hardware; or"
			};
			// Last clause of section 2; slot 32 is the next heading.
			tosParagraphs[31] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "2.2.7 to attempt to gain unauthorised access to the Application, the server on which the Application is stored or any server, computer or database connected to the Application."
			};
			// Section 3 covers slots 32 to 37. Its five clauses have no sublists, so all stay flat
			// at indent 20.
			tosParagraphs[32] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "3 Interactive services"
			};
			// First clause of section 3; its siblings follow in consecutive slots up to 37.
			tosParagraphs[33] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "3.1 We may from time to time provide interactive services as part of the Application, including, without limitation, chat rooms and bulletin boards (\"interactive services\")."
			};
			tosParagraphs[34] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "3.2 Where we do provide any interactive service, we will provide clear information to you about the kind of service offered, if it is moderated and what form of moderation is used (including whether it is human or technical)."
			};
			tosParagraphs[35] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "3.3 We will do our best to assess any possible risks for users (and in particular, for children) from third parties when they use any interactive service provided on our site, and we will decide in each case whether it is appropriate to use moderation of the relevant service (including what kind of moderation to use) in the light of those risks. However, we are under no obligation to oversee, monitor or moderate any interactive service we provide on our site, and we expressly exclude our liability for any loss or damage arising from the use of any interactive service by a user in contravention of our content standards, whether the service is moderated or not."
			};
			tosParagraphs[36] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "3.4 The use of any of our interactive services by a minor is subject to the consent of their parent or guardian. We advise parents who permit their children to use an interactive service that it is important that they communicate with their children about their safety, as moderation is not foolproof. Minors who are using any interactive service should be made aware of the potential risks to them."
			};
			tosParagraphs[37] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "3.5 Where we do moderate an interactive service, we will normally provide you with a means of contacting the moderator, should a concern or difficulty arise."
			};
			// Section 4 spans slots 38 to 59, which is 22 entries.
			tosParagraphs[38] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "4 Content standards"
			};
			// Two-part clause at 20, as the depth rule gives.
			tosParagraphs[39] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "4.1 These content standards apply to any and all material which you contribute or submit to or through the Application (contributions), and to any interactive services associated with it."
			};
			tosParagraphs[40] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "4.2 You must comply with the spirit of the following standards as well as the letter. The standards apply to each part of any contribution as well as to its whole."
			};
			// Introduces the dash items at slots 42 to 44. These stay at indent 20, unlike the
			// numbered children elsewhere, which step in to 40.
			tosParagraphs[41] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "4.3 Contributions must:"
			};
			// Dash items here share the indent of their introducing clause, so only the leading
			// dash sets them apart from it.
			tosParagraphs[42] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- be accurate (where they state facts);"
			};
			tosParagraphs[43] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- be genuinely held (where they state opinions); and"
			};
			tosParagraphs[44] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- comply with applicable law in the UK and in any country from which they are posted."
			};
			// Second introducing clause of section 4. Its dash list runs from slot 46 to 59, 14
			// items, all at indent 20.
			tosParagraphs[45] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "4.4 Contributions must not:"
			};
			// First of the 14 dash items; each later one takes the next slot in order.
			tosParagraphs[46] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- contain any material which is defamatory of any person;"
			};
			tosParagraphs[47] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- contain any material which is obscene, offensive, hateful or inflammatory;"
			};
			tosParagraphs[48] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- promote sexually explicit material;"
			};
			tosParagraphs[49] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- promote violence;"
			};
			tosParagraphs[50] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- promote discrimination based on race, sex, religion, nationality, disability, sexual orientation or age;"
			};
			tosParagraphs[51] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- infringe any copyright, database right or trade mark of any other person;"
			};
			tosParagraphs[52] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- be likely to deceive any person;"
			};
			tosParagraphs[53] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- be made in breach of any legal duty owed to a third party, such as a contractual duty or a duty of confidence;"
			};
			tosParagraphs[54] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- promote any illegal activity;"
			};
			tosParagraphs[55] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- be threatening, abuse or invade another's privacy, or cause annoyance, inconvenience or needless anxiety;"
			};
			tosParagraphs[56] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- be likely to harass, upset, embarrass, alarm or annoy any other person;"
			};
			tosParagraphs[57] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- be used to impersonate any person, or to misrepresent your identity or affiliation with any person;"
			};
			tosParagraphs[58] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- give the impression that they emanate from us, if this is not the case; or"
			};
			// Final dash item of section 4, in slot 59.
			tosParagraphs[59] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "- advocate, promote or assist any unlawful act such as (by way of example only) copyright infringement or computer misuse."
			};
			// A single-clause section: heading at 60 and one clause at 61.
			tosParagraphs[60] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "5 Links from the Application"
			};
			tosParagraphs[61] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "5.1 Where the Application contains links to other sites and/or resources provided by third parties, these links are provided for your information only. We have no control over the contents of those sites or resources, and accept no responsibility for them or for any loss or damage that may arise from your use of them."
			};
			// Section 6 holds slots 62 to 64, a heading and two flat clauses.
			tosParagraphs[62] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "6 Our Application changes regularly"
			};
			tosParagraphs[63] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "6.1 We aim to update the Application regularly, and may change the content at any time. If the need arises, we may suspend access to the Application or services associated with the Application, or close it indefinitely. Any of the material in the Application or on our site may be out of date at any given time, and we are under no obligation to update such material."
			};
			tosParagraphs[64] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "6.2 You may be required to update the Application on your mobile device from time to time in order to access the Application or services associated with the Application"
			};
			// Section 7 holds slots 65 to 68.
			tosParagraphs[65] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "7 Intellectual property rights"
			};
			tosParagraphs[66] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "7.1 You acknowledge that all intellectual property rights in the Application and the Documentation anywhere in the world belong to us, that rights in the Application are licensed (not sold) to you, and that you have no rights in, or to, the Application or the Documentation other than the right to use them in accordance with the terms of this Licence."
			};
			tosParagraphs[67] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "7.2 You acknowledge that you have no right to have access to the Application in source code form or in unlocked coding or with comments."
			};
			// One of the longest strings in the array. Each entry sets only size, indent and text,
			// so this clause gets the same layout values as a short one.
			tosParagraphs[68] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "7.3 The integrity of this Application is protected by technical protection measures (TPM) so that the intellectual property rights, including copyright, in the Application are not misappropriated.  You must not attempt in any way to remove or circumvent any such TPM, nor apply or manufacture for sale or hire, import, distribute, sell or let for hire, offer or expose for sale or hire, advertise for sale or hire or have in your possession for private or commercial purposes any means the sole intended purpose of which is to facilitate the unauthorised removal or circumvention of such TPM."
			};
			// Section 8 spans slots 69 to 76, with a five-item sublist at indent 40.
			tosParagraphs[69] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "8 Warranty"
			};
			// Introduces slots 71 to 75.
			tosParagraphs[70] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "8.1 Notwithstanding anything to the contrary herein, you expressly acknowledge and agree that:"
			};
			tosParagraphs[71] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "8.1.1 your use of the Application is at your sole risk. The Application is provided on an \"as is\" and \"as available\" basis. We and our licensors expressly disclaim all warranties of any kind, whether express or implied, including, but not limited to the implied warranties of merchantability, fitness for a particular purpose and non-infringement;"
			};
			// Three-part number, indent 40, like its siblings in the sublist.
			tosParagraphs[72] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "8.1.2 the Application may not be free of bugs or errors, and agree that the existence of errors shall not constitute a breach of this Licence;"
			};
			tosParagraphs[73] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "8.1.3 we and our licensors make no warranty that (i) the Application will meet your requirements, (ii) the Application will be uninterrupted, timely, secure, or error-free, or (iii) that any errors in the software associated with the Application will be corrected;"
			};
			tosParagraphs[74] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "8.1.4 any material downloaded or otherwise obtained through the Application is done at your own discretion and risk, and you will be solely responsible for any damage to your mobile device or loss of data that results from the download of any such material; and"
			};
			tosParagraphs[75] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "8.1.5 no advice or information, whether oral or written, obtained by you from us or through or from the Application shall create any warranty not expressly stated in this agreement."
			};
			// Back at indent 20 after the sublist; slot 77 starts section 9.
			tosParagraphs[76] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "8.2 You may notify the Licensor of any defect or fault in the Application, or suggest improvements to the Application by emailing us at feedback@games-studio.example."
			};
			// Section 9 spans slots 77 to 84.
			tosParagraphs[77] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "9 Limitation of liability"
			};
			tosParagraphs[78] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "9.1 You acknowledge that the Application has not been developed to meet your individual requirements, and that it is therefore your responsibility to ensure that the facilities and functions of the Application as described in the Documentation meet your requirements."
			};
			tosParagraphs[79] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "9.2 We only supply the Application and Documentation for domestic and private use. You agree not to use the Application and Documentation for any commercial, business or re-sale purposes, and we have no liability to you for any loss of profit, loss of business, business interruption, or loss of business opportunity."
			};
			tosParagraphs[80] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "9.3 Our maximum aggregate liability under or in connection with this Licence whether in contract, tort (including negligence) or otherwise, shall in all circumstances be limited to a sum equal to the amount you have paid to us for the Application or any associated services in the 6 months preceding the event giving rise to a claim. This does not apply to the types of loss set out in condition 9.4."
			};
			// Introduces the three indent-40 items at slots 82 to 84.
			tosParagraphs[81] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "9.4 Nothing in this Licence shall limit or exclude our liability for:"
			};
			tosParagraphs[82] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "9.4.1 death or personal injury resulting from our negligence;"
			};
			tosParagraphs[83] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "9.4.2 fraud or fraudulent misrepresentation; or"
			};
			tosParagraphs[84] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "9.4.3 any other liability that cannot be excluded or limited by English law."
			};
			// Section 10 spans slots 85 to 92 and has two separate sublists.
			tosParagraphs[85] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "10 Termination"
			};
			// First introducing clause; its children are at slots 87 and 88.
			tosParagraphs[86] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "10.1 We may terminate this Licence immediately by written notice to you if:"
			};
			tosParagraphs[87] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "10.1.1 you commit a material or persistent breach of this Licence which you fail to remedy (if remediable) within 14 days after the service of written notice requiring you to do so; or"
			};
			tosParagraphs[88] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "10.1.2 you, in our sole opinion, repeatedly breach the terms of this Licence in a manner that reasonably justifies the opinion that its conduct is inconsistent with it having the intention or ability to give effect to the terms of this Licence."
			};
			// Second introducing clause; its children are at slots 90 to 92.
			tosParagraphs[89] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "10.2 Upon termination for any reason:"
			};
			tosParagraphs[90] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "10.2.1 all rights granted to you under this Licence shall cease;"
			};
			tosParagraphs[91] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "10.2.2 you must immediately cease all activities authorised by this Licence; and"
			};
			tosParagraphs[92] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "10.2.3 you must immediately delete or remove the Application from all computer equipment in your possession, and immediately destroy or return to us (at the our option) all copies of the Application and Documentation then in your possession, custody or control and, in the case of destruction, certify to us that you have done so."
			};
			// Section 11 spans slots 93 to 98 and nests three levels below its heading.
			tosParagraphs[93] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "11 Suspension of service"
			};
			// Introduces slots 95 and 96 at indent 40.
			tosParagraphs[94] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "11.1 We may terminate or temporarily suspend the Application, without any liability to you, if:"
			};
			tosParagraphs[95] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "11.1.1 we are entitled to terminate this Licence under any of the provisions of this Licence; and/or"
			};
			// This item also introduces a list. Its children at slots 97 and 98 drop to indent 60,
			// the only other place that depth appears.
			tosParagraphs[96] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "11.1.2 we reasonably suspect that you are using the Application:"
			};
			tosParagraphs[97] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 60.0f,
				str = "11.1.2.1 in a way that is likely to adversely interfere with our ability to provide the Application or services associated with the Application to any other customer; or"
			};
			tosParagraphs[98] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 60.0f,
				str = "11.1.2.2 in violation of this Licence."
			};
			// Section 12 holds slots 99 to 101.
			tosParagraphs[99] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "12 Communications between us"
			};
			tosParagraphs[100] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "12.1 If you wish to contact us in writing, or if any condition in this Licence requires you to give us notice in writing, you can send this to us by e-mail to Crash Lab Limited at legal@games-studio.example. We will confirm receipt of this by contacting you in writing, normally by e-mail."
			};
			tosParagraphs[101] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "12.2 If we have to contact you or give you notice in writing, we will do so by e-mail or by pre-paid post to the address you provide to us in your order for the Application."
			};
			// Section 13 spans slots 102 to 107.
			tosParagraphs[102] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "13 Events outside our control"
			};
			tosParagraphs[103] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "13.1 We will not be liable or responsible for any failure to perform, or delay in performance of, any of our obligations under this Licence that is caused by an event outside Our Control. An event outside our control is defined below in condition 9.2."
			};
			tosParagraphs[104] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "13.2 An \"event outside our control\" means any act or event beyond our reasonable control, including without limitation failure of public or private telecommunications networks."
			};
			// Introduces the indent-40 items at slots 106 and 107.
			tosParagraphs[105] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "13.3 If an event outside our control takes place that affects the performance of our obligations under this Licence:"
			};
			tosParagraphs[106] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "13.3.1 our obligations under this Licence will be suspended and the time for performance of our obligations will be extended for the duration of the event outside our control; and"
			};
			tosParagraphs[107] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 40.0f,
				str = "13.3.2 we will use our reasonable endeavours to find a solution by which our obligations under this Licence may be performed despite the event outside our control."
			};
			// Section 14 holds slots 108 to 110.
			tosParagraphs[108] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "14 Variations"
			};
			tosParagraphs[109] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "14.1 We may revise the terms of this Licence at any time by amending this page. You are expected to check this page from time to time to take notice of any changes we made, as they are binding on you. Some of the provisions contained in these terms of use may also be superseded by provisions or notices published elsewhere on the Application."
			};
			tosParagraphs[110] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "14.2 If we, at our sole discretion, consider that any variation to this Licence is material we will notify you via the Application or an email to the email provided by you when downloading and/or registering to use the Application."
			};
			// Section 15 holds slots 111 to 114, all flat at indent 20.
			tosParagraphs[111] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "15 Third party rights"
			};
			tosParagraphs[112] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "15.1 You acknowledge that any applicable platform, and any applicable carrier may enforce the terms of this Licence."
			};
			tosParagraphs[113] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "15.2 Except as provided in clause 15.1, no term of this agreement is intended to confer a benefit on, or to be enforceable by, any person who is not a party to this agreement."
			};
			tosParagraphs[114] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "15.3 Notwithstanding clause 15.1, it is expressly agreed that we may rescind or vary this Licence or any term of this Licence (without the consent of any person who has a right to enforce this agreement or the term in question, notwithstanding that such rescission or variation may extinguish or alter that person's entitlement under that right."
			};
			// The last section, slots 115 to 120.
			tosParagraphs[115] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "16 Other important terms"
			};
			tosParagraphs[116] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "16.1 We may transfer our rights and obligations under this Licence to another organisation, but this will not affect your rights or our obligations under this Licence."
			};
			tosParagraphs[117] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "16.2 You may only transfer your rights or your obligations under this Licence to another person if we agree in writing."
			};
			tosParagraphs[118] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "16.3 If we fail to insist that you perform any of your obligations under this Licence, or if we do not enforce our rights against you, or if we delay in doing so, that will not mean that we have waived our rights against you and will not mean that you do not have to comply with those obligations. If we do waive a default by you, we will only do so in writing, and that will not mean that we will automatically waive any later default by you."
			};
			tosParagraphs[119] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "16.4 Each of the conditions of this Licence operates separately. If any court or competent authority decides that any of them are unlawful or unenforceable, the remaining conditions will remain in full force and effect."
			};
			// Slot 120 is the highest index, one below the array size of 121, so every slot has
			// been written and none is left null.
			tosParagraphs[120] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 20.0f,
				str = "16.5 Please note that this Licence, its subject matter and its formation, are governed by English law. You and we both agree to that the courts of England and Wales will have non-exclusive jurisdiction."
			};
			// The local of the same name hides the field, so "this." is needed to reach it. Only
			// the fully built array is assigned to the field.
			this.tosParagraphs = tosParagraphs;
		}
		{
			// Privacy paragraphs use slots 0 to 47 of an array of 48. The same rule applies: a new
			// paragraph needs a larger size.
			feParagraph[] ppParagraphs = new feParagraph[48];
			// Title at size 30, matching the title of the terms array.
			ppParagraphs[0] = new feParagraph
			{
				fontSize = 30.0f,
				indentX = 0.0f,
				str = "CRASH LAB LIMITED: PRIVACY POLICY - TWIST PILOT"
			};
			// Unlike the terms, every privacy entry keeps indent 0. Structure shows only through
			// the size-32 headings and the dash prefixes.
			ppParagraphs[1] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "Crash Lab Limited (\"We\") are committed to protecting and respecting your privacy."
			};
			ppParagraphs[2] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "This policy (together with our terms of use (tap the Terms Of Use button to view) and any other documents referred to in it) sets out the basis on which any personal data we collect from you, or that you provide to us in the course of your use of this software application (\"Application\"), will be processed by us.  Please read the following carefully to understand our views and practices regarding your personal data and how we will treat it."
			};
			ppParagraphs[3] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "For the purpose of the Data Protection Act 1998 (the Act), the data controller is Crash Lab Limited, PO Box 1000, Sampletown, ST1 1AA."
			};
			ppParagraphs[4] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "Our nominated representative for the purpose of the Act is Martin Mivirio."
			};
			// First heading; headings here also use size 32.
			ppParagraphs[5] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "Information we may collect from you"
			};
			// Introduces the dash items at slots 7 to 11.
			ppParagraphs[6] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "We may collect and process the following data about you:"
			};
			// Dash items stay at indent 0 here, even though they are children of the entry before.
			ppParagraphs[7] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- Information that you provide by filling in forms on the Application. This includes information provided at the time of registering to use the Application, subscribing to any services we offer, posting material or requesting further services."
			};
			ppParagraphs[8] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- If you contact us, we may keep a record of that correspondence."
			};
			ppParagraphs[9] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- We may also ask you to complete surveys that we use for research purposes, although you do not have to respond to them."
			};
			ppParagraphs[10] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- Details of transactions you carry out through the Application and of the fulfilment of your orders."
			};
			ppParagraphs[11] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- Details of your use of the Application, but not limited to, traffic data, location data and other communication data, whether this is required for our own billing purposes or otherwise and the resources that you access."
			};
			// Heading for the two body entries at slots 13 and 14.
			ppParagraphs[12] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "Information collected and processed by third parties"
			};
			ppParagraphs[13] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "In the course of your use of the Application, you may create, use or hold an account with a third party (e.g. platform operators), which may provide services in connection with the Application.  These third parties will be the data controller in respect of the data that those third parties may collect from you."
			};
			ppParagraphs[14] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "The terms on which such data is collected and processed will be governed by the relevant third party's privacy policy and/or terms and conditions (as applicable).  We have no control over such data or third party, and accept no responsibility for their acts or omissions or for the protection of such data."
			};
			// Heading with a single body entry at slot 16.
			ppParagraphs[15] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "Your device"
			};
			ppParagraphs[16] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "We may collect information about your device, including where available the IP address of your device, your mobile devices unique device ID, the type of mobile device you use, your mobile operating system and browser type, for system administration and to report aggregate information to our advertisers."
			};
			// Heading for slots 18 to 20.
			ppParagraphs[17] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "Where we store your personal data"
			};
			ppParagraphs[18] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "The data that we collect from you may be transferred to, and stored at, a destination outside the European Economic Area (\"EEA\"). It may also be processed by staff operating outside the EEA who work for us or for one of our suppliers. Such staff maybe engaged in, among other things, the fulfilment of your order, the processing of your payment details and the provision of support services. By submitting your personal data, you agree to this transfer, storing or processing. We will take all steps reasonably necessary to ensure that your data is treated securely and in accordance with this privacy policy."
			};
			ppParagraphs[19] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "Where we have given you (or where you have chosen) a password which enables you to access certain parts of our Application or site, you are responsible for keeping this password confidential. We ask you not to share a password with anyone."
			};
			ppParagraphs[20] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "Unfortunately, the transmission of information via the internet is not completely secure. Although we will do our best to protect your personal data, we cannot guarantee the security of your data transmitted to our site; any transmission is at your own risk. Once we have received your information, we will use strict procedures and security features to try to prevent unauthorised access."
			};
			// Heading for slots 22 to 32, the longest section in this array.
			ppParagraphs[21] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "Uses made of the information"
			};
			ppParagraphs[22] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "We use information held about you in the following ways:"
			};
			// Dash items at slots 23 to 28 follow the introducing entry at slot 22. Plain
			// paragraphs resume at slot 29.
			ppParagraphs[23] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- to ensure that content from the Application is presented in the most effective manner for you and for your mobile device;"
			};
			ppParagraphs[24] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- to provide you with information, products or services that you request from us or which we feel may interest you, where you have consented to be contacted for such purposes;"
			};
			ppParagraphs[25] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- to carry out our obligations arising from any contracts entered into between you and us;"
			};
			ppParagraphs[26] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- to allow you to participate in interactive features of our service, when you choose to do so;"
			};
			ppParagraphs[27] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- to notify you about changes to our service; and/or"
			};
			ppParagraphs[28] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- to provide technical support."
			};
			ppParagraphs[29] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "We may also disclose your data to third parties to perform services on our behalf including payment processing, data analysis, email delivery, hosting services, customer services and to assist us in our marketing efforts."
			};
			ppParagraphs[30] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "We may also use your data, or permit selected third parties to use your data, to provide you with information about goods and services which may be of interest to you and we or they may contact you about these by email or SMS."
			};
			ppParagraphs[31] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "If you do not want us to use your data in this way, or to pass your details on to third parties for marketing purposes, please tick the relevant box situated on the form on which we collect your data."
			};
			ppParagraphs[32] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "We do not disclose information about identifiable individuals to our advertisers, but we may provide them with aggregate information about our users (for example, we may inform them that 500 men aged under 30 have clicked on their advertisement on any given day). We may also use such aggregate information to help advertisers reach the kind of audience they want to target (for example, women in SW1). We may make use of the personal data we have collected from you to enable us to comply with our advertisers' wishes by displaying their advertisement to that target audience."
			};
			// Heading for slots 34 to 38.
			ppParagraphs[33] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "Disclosure of your information"
			};
			ppParagraphs[34] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "We may disclose your personal information to any member of our group, which means our subsidiaries, our ultimate holding company and its subsidiaries, as defined in section 1159 of the UK Companies Act 2006."
			};
			ppParagraphs[35] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "We may disclose your personal information to third parties:"
			};
			// Dash items at slots 36 to 38 belong to the introducing entry at slot 35.
			ppParagraphs[36] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- In the event that we sell or buy any business or assets, in which case we may disclose your personal data to the prospective seller or buyer of such business or assets."
			};
			ppParagraphs[37] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- If Crash Lab Limited or substantially all of its assets are acquired by a third party, in which case personal data held by it about its customers will be one of the transferred assets."
			};
			ppParagraphs[38] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "- If we are under a duty to disclose or share your personal data in order to comply with any legal obligation, or in order to enforce or apply our terms of use (tap the Terms Of Use button to view) and other agreements; or to protect the rights, property, or safety of Crash Lab Limited, our customers, or others. This includes exchanging information with other companies and organisations for the purposes of fraud protection and credit risk reduction."
			};
			// Heading for slots 40 and 41.
			ppParagraphs[39] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "Your rights"
			};
			ppParagraphs[40] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "You have the right to ask us not to process your personal data for marketing purposes. We will usually inform you (before collecting your data) if we intend to use your data for such purposes or if we intend to disclose your information to any third party for such purposes. You can exercise your right to prevent such processing by checking certain boxes on the forms we use to collect your data.  You can also exercise the right at any time by contacting us at privacy@games-studio.example."
			};
			ppParagraphs[41] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "Our Application or site may, from time to time, contain links to and from the websites or applications of our partner networks, advertisers and affiliates.  If you follow a link to any of these websites, please note that these websites have their own privacy policies and that we do not accept any responsibility or liability for these policies.  Please check these policies before you submit any personal data to these websites."
			};
			// Heading with one body entry at slot 43.
			ppParagraphs[42] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "Access to information"
			};
			// The string contains a pound sign, a non-ASCII character. The source file's encoding
			// must keep it intact for the literal to compile to the right character.
			ppParagraphs[43] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "The Act gives you the right to access information held about you. Your right of access can be exercised in accordance with the Act. Any access request may be subject to a fee of £10 to meet our costs in providing you with details of the information we hold about you."
			};
			// Heading for the single entry at slot 45.
			ppParagraphs[44] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "Changes to our privacy policy"
			};
			ppParagraphs[45] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "Any changes we may make to our privacy policy in the future will be posted on this page and, where appropriate, notified to you by e-mail or text message.  You are advised to consult this Privacy Policy regularly for any changes."
			};
			// Last heading, followed by one body entry.
			ppParagraphs[46] = new feParagraph
			{
				fontSize = 32.0f,
				indentX = 0.0f,
				str = "Contact"
			};
			// Slot 47 is the last one, which fills the array of 48.
			ppParagraphs[47] = new feParagraph
			{
				fontSize = 20.0f,
				indentX = 0.0f,
				str = "Questions, comments and requests regarding this privacy policy are welcomed and should be addressed to privacy@games-studio.example."
			};
			// "this." is again needed because the local hides the field.
			this.ppParagraphs = ppParagraphs;
		}
		// The delegate is only stored; this constructor never calls it.
		this.game2FrontEndDelegate = _game2FrontEndDelegate;
		// The buffer's vertex and index capacity comes from numVertices and numIndices. Each
		// vertex has three attribute slots: a three-float position, a second slot declared None,
		// and a colour of four bytes normalized to the 0 to 1 range.
		this.spokeVertices = new VertexBuffer(numVertices, numIndices, new VertexFormat[]
		{
			VertexFormat.Float3,
			VertexFormat.None,
			VertexFormat.UByte4N
		});
		// 150 floats hold 50 positions of three components each, matching the Float3 layout of the
		// first attribute.
		this.spokePositions = new float[150];
		// 200 bytes hold 50 colours of four bytes each, matching the UByte4N layout. Both scratch
		// arrays therefore cover 50 vertices.
		this.spokeColors = new byte[200];
		// Sized to numIndices, the same count given to the buffer, so a full set of indices fits
		// the buffer's index capacity.
		this.indices = new ushort[numIndices];
	}
}
