using UnityEngine;

/// <summary>
/// This script should be used in conjunction with a UIPopupList-derived script such as UILanguageSelection.
/// For example: add UILanguageSelection instead of UIPopupList to a button to make a language popup list show up.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Start ()
	{
		mList = GetComponent<UIPopupList>();

		// When languages are known, the list is rebuilt from them and shows the current one.
		// Otherwise the existing items stay.
		if (Localization.knownLanguages != null)
		{
			mList.items.Clear();
			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i) mList.items.Add(Localization.knownLanguages[i]);
			mList.value = Localization.language;
		}

		EventDelegate.Add(mList.onChange, OnChange);
	}

	/// <summary>
	/// NGUI sets UIPopupList.current while onChange runs, so the new choice is read from it.
	/// </summary>
	void OnChange () { Localization.language = UIPopupList.current.value; }
}
