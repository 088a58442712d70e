/*
 * Declares an arrow direction set that includes none, and Callback delegates taking zero to four
 * arguments.
 */
using UnityEngine;

public enum ArrowDirect
{
	none,
	Left,
	Right,
	Top,
	Bottom
}

public delegate void Callback();
public delegate void Callback<T>(T arg1);
public delegate void Callback<T, U>(T arg1, U arg2);
public delegate void Callback<T, U, V>(T arg1, U arg2, V arg3);
public delegate void Callback<T,U,V,X>(T arg1,U arg2,V arg3,X arg4);
