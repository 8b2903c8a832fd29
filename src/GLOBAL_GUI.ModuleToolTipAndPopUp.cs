/*
 * Draws immediate-mode GUI panels: a module detail card built from parallel GLOBAL_VARS arrays
 * that all share one index parsed from a string id, and a pop-up box that slides up from the
 * bottom and, when closed, removes the head entry of three shared pop-up lists. It also holds
 * small helpers for one-decimal rounding, filtering text down to a number, and formatting seconds
 * as h:m:s. The drawing methods use GUI calls, so they only work when run during Unity's OnGUI
 * pass.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class GLOBAL_GUI : MonoBehaviour
{
	/// <summary>
	/// The parsed id is used as the index into every MODULE_ array, so it must be a valid index.
	/// The method picks two stat captions by module type, draws a fixed 299x464 card, and then
	/// passes an Install or Un-install caption to windowToolTip.
	/// </summary>
	public virtual void moduleToolTip(string id)
	{
		GUIStyle style = new GUIStyle(GUI.skin.label);
		style.fontSize = 10;
		style.alignment = TextAnchor.UpperLeft;
		int index = UnityBuiltins.parseInt(id);
		string strengthLabel = default(string);
		string specialLabel = default(string);
		// These type checks are separate ifs, not else-ifs, so if several matched, the last one's
		// labels would win. A type that matches none leaves both labels at null.
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Mining Laser"))
		{
			strengthLabel = "Laser Strength (Per Cycle): ";
			specialLabel = "Rate of Fire: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Beam Weapon"))
		{
			strengthLabel = "Damage Factor (Per Cycle): ";
			specialLabel = "Rate of Fire: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Projectile Weapon"))
		{
			strengthLabel = "Base Strength (Per Cycle): ";
			specialLabel = "Rate of Fire: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Missile Launcher"))
		{
			strengthLabel = "Launch Velocity (Per Cycle): ";
			specialLabel = "Rate of Fire: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Shield Booster"))
		{
			strengthLabel = "Boost Factor (Per Cycle): ";
			specialLabel = "Rate of Boost: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Booster"))
		{
			strengthLabel = "Max Speed Multipler: ";
			specialLabel = "Energy Use: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Engine"))
		{
			strengthLabel = "Max Speed: ";
			specialLabel = "Fuel Burn (Per Cycle): ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Cargo"))
		{
			strengthLabel = "Max Cargo Capacity: ";
			specialLabel = "-Brake Modifier: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Fuel Tank"))
		{
			strengthLabel = "Max Fuel Capacity: ";
			specialLabel = "-Turn Modifier: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Target"))
		{
			strengthLabel = "Lock Range: ";
			specialLabel = "Unused: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Energy"))
		{
			strengthLabel = "Max Energy Capacity: ";
			specialLabel = "Recharge Rate: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Shield"))
		{
			strengthLabel = "Max Shield Points: ";
			specialLabel = "Unused: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[index], "Hull"))
		{
			strengthLabel = "Max Armor Points: ";
			specialLabel = "Unused: ";
		}
		// These last two checks read DB_MODULE_type rather than MODULE_type at the same index.
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[index], "Trade Good"))
		{
			strengthLabel = "Weight: ";
			specialLabel = "Class: ";
		}
		if (RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[index], "Utility"))
		{
			strengthLabel = "Strength Points: ";
			specialLabel = "Unused: ";
		}
		GUI.DrawTexture(new Rect(10f, 40f, 299f, 464f), mo_module_box);
		GUI.DrawTexture(new Rect(23f, 54f, 100f, 100f), sprites[RuntimeServices.UnboxInt32(GLOBAL_VARS.MODULE_sprite[index])]);
		GUI.DrawTexture(new Rect(23f, 165f, 34f, 139f), mo_icons);
		// The text is joined with runtime binary operators because the GLOBAL_VARS entries are
		// handled as untyped values, so GUI.Label is reached through dynamic dispatch rather than
		// a direct call.
		UnityRuntimeServices.Invoke(typeof(GUI), "Label", new object[3]
		{
			new Rect(130f, 50f, 170f, 40f),
			RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", "<color='#7474A3ff'><size='14'>", GLOBAL_VARS.MODULE_name[index]), "</size></color>"),
			style
		}, typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(typeof(GUI), "Label", new object[3]
		{
			new Rect(130f, 80f, 170f, 40f),
			RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", "<size='11'><color='#999999ff'>Type: </color>", GLOBAL_VARS.MODULE_type[index]), "</size>"),
			style
		}, typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(typeof(GUI), "Label", new object[3]
		{
			new Rect(130f, 100f, 170f, 40f),
			RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", "<size='11'><color='#999999ff'>Class: </color>", GLOBAL_VARS.MODULE_class[index]), "</size>"),
			style
		}, typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(typeof(GUI), "Label", new object[3]
		{
			new Rect(70f, 165f, 250f, 40f),
			RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", "<size='11'><color='#999999ff'>Market Price: </color>", GLOBAL_VARS.MODULE_price[index]), "</size>"),
			style
		}, typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(typeof(GUI), "Label", new object[3]
		{
			new Rect(70f, 200f, 250f, 40f),
			RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", "<size='11'><color='#999999ff'>Energy Use: </color>", GLOBAL_VARS.MODULE_energy_use[index]), "</size>"),
			style
		}, typeof(MonoBehaviour));
		// The strength and special rows put the type-specific captions chosen above before the
		// value, so an Engine shows "Max Speed: " followed by its MODULE_strength entry.
		UnityRuntimeServices.Invoke(typeof(GUI), "Label", new object[3]
		{
			new Rect(70f, 235f, 250f, 40f),
			RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("<size='11'><color='#999999ff'>", strengthLabel), "</color> "), GLOBAL_VARS.MODULE_strength[index]), "</size>"),
			style
		}, typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(typeof(GUI), "Label", new object[3]
		{
			new Rect(70f, 270f, 250f, 40f),
			RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition("<size='11'><color='#999999ff'>", specialLabel), "</color> "), GLOBAL_VARS.MODULE_special[index]), "</size>"),
			style
		}, typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(typeof(GUI), "Label", new object[3]
		{
			new Rect(30f, 320f, 250f, 200f),
			RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", "<size='11'><color='#999999ff'>Description:</color> \n", GLOBAL_VARS.MODULE_desc[index]), "</size>"),
			style
		}, typeof(MonoBehaviour));
		string buttonLabel = string.Empty;
		// MODULE_installed is read as a truthy value, and the runtime concatenation result is
		// coerced to a string when needed before the cast.
		if (RuntimeServices.ToBool(GLOBAL_VARS.MODULE_installed[index]))
		{
			object uninstallLabel = RuntimeServices.InvokeBinaryOperator("op_Addition", "Un-install : ", GLOBAL_VARS.MODULE_name[index]);
			if (!(uninstallLabel is string))
			{
				uninstallLabel = RuntimeServices.Coerce(uninstallLabel, typeof(string));
			}
			buttonLabel = (string)uninstallLabel;
		}
		else
		{
			object installLabel = RuntimeServices.InvokeBinaryOperator("op_Addition", "Install : ", GLOBAL_VARS.MODULE_name[index]);
			if (!(installLabel is string))
			{
				installLabel = RuntimeServices.Coerce(installLabel, typeof(string));
			}
			buttonLabel = (string)installLabel;
		}
		windowToolTip(buttonLabel);
	}

	/// <summary>
	/// Each call moves pop_up_box_slide 2% closer to zero until it reaches Screen.height - 340,
	/// then pins it there. On a 1080-pixel screen the target is 740, so 1000 becomes 980 on the
	/// next call. A value of 741 drops to 726 after truncation and is then clamped back to 740.
	/// </summary>
	public virtual void popUpBox(string title, string desc, int sprite)
	{
		if (pop_up_box_slide <= Screen.height - 340)
		{
			pop_up_box_slide = Screen.height - 340;
		}
		else
		{
			pop_up_box_slide = (int)((float)pop_up_box_slide - (float)pop_up_box_slide * 0.02f);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 225), pop_up_box_slide, 450f, 200f), pop_box_0);
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 216), (float)(pop_up_box_slide + 42), 128f, 150f), sprites[sprite]);
		// Closing removes index 0 from all three PU_ lists together, which keeps title,
		// description and sprite aligned as parallel queues. This call still draws the title and
		// desc it was given.
		if (GUI.Button(new Rect((float)(Screen.width / 2 + 190), (float)(pop_up_box_slide + 5), 30f, 30f), close_btn))
		{
			GLOBAL_VARS.PU_pop_up_box_title.RemoveAt(0);
			GLOBAL_VARS.PU_pop_up_box_desc.RemoveAt(0);
			GLOBAL_VARS.PU_pop_up_box_sprite.RemoveAt(0);
			pop_up_box = false;
			if (GLOBAL_MUSIC.sound_fx_state)
			{
				beep_click_sound.Play();
			}
		}
		GUI.Label(new Rect((float)(Screen.width / 2 - 215), (float)(pop_up_box_slide + 5), 440f, 140f), RuntimeServices.op_Addition(RuntimeServices.op_Addition("<size='14'><color='#FFFFFFff'>", title), "</color></size>"));
		GUI.Label(new Rect((float)(screen_width / 2 - 65), (float)(pop_up_box_slide + 40), 265f, 140f), desc);
	}

	/// <summary>
	/// Rounds to one decimal place by scaling by 10, so 2.34 becomes 23.4, rounds to 23, and
	/// returns 2.3. Mathf.Round sends exact halves to the even neighbour, so 2.25 gives 2.2.
	/// </summary>
	public static float roundDecimal(float number)
	{
		return Mathf.Round(number * 10f) / 10f;
	}

	/// <summary>
	/// Keeps only the characters that parse as a single digit, plus the first ".", and drops
	/// everything else. For example, "1a2.3.4" gives "12.34" and "-5" gives "5". Reading Length
	/// means inputString must not be null.
	/// </summary>
	public virtual string floatOnlyTextField(string inputString)
	{
		string result = string.Empty;
		bool dotSeen = false;
		for (int i = 0; i < inputString.Length; i++)
		{
			string character = inputString.Substring(i, 1);
			int digit;
			if (int.TryParse(character, out digit) || (character == "." && !dotSeen))
			{
				if (character == ".")
				{
					dotSeen = true;
				}
				result = RuntimeServices.op_Addition(result, character);
			}
		}
		return result;
	}

	public virtual string getTimeString(float t)
	{
		// Splits seconds into h:m:s. For example, 3725.7 gives 01:02:05, because the seconds part
		// is truncated like the minutes. Hours are not wrapped at 24.
		int hours = (int)(t / 3600f);
		int minutes = (int)(t % 3600f / 60f);
		int seconds = (int)(t % 60f);
		// ToString("00") pads each part to two digits but never cuts it short, so 100 hours prints
		// as 100:00:00.
		return RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(hours.ToString("00"), ":"), minutes.ToString("00")), ":"), seconds.ToString("00"));
	}

	public virtual void Main()
	{
	}
}
