using UnityEngine;

public class NewBoxType : MonoBehaviour
{
	// Box types of DrawF.Draw_NewBox.
	public const int FullType = 1;
}
