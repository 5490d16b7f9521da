/*
 * Serializable row of an int id, a time, seven week text fields and a text id, with no pair type
 * of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class huodongzhouDB
{
	public int _id;
	public string _time;
	public string _week1;
	public string _week2;
	public string _week3;
	public string _week4;
	public string _week5;
	public string _week6;
	public string _week7;
	public string _despID;
}
