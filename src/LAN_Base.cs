/*
 * Reads a subclass's public string field by name via reflection, flagging missing names.
 */
using UnityEngine;

public class LAN_Base
{
	public string GetString(string value)
	{
		string localized;
		if(GetType().GetField(value)!=null)
		{
			localized=(string)GetType().GetField(value).GetValue(this);
		}
		else
		{
			localized ="@ER: "+value;
		}
		return localized;
	}
}
