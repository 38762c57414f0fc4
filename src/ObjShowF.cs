/*
 * Empty MonoBehaviour with no-op constructor and per-frame Update method.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ObjShowF : MonoBehaviour
{
	public ObjShowF()
	{
	}

	public virtual void Update()
	{
	}
}
