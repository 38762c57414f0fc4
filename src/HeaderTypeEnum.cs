using UnityEngine;

public class HeaderTypeEnum : MonoBehaviour
{
	// Header types of PubF.Draw_New_HeaderDetail.
	public const int OpenBlackBar = 2;
}
