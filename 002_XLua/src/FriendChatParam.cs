/*
 * Plain data holder for one chat line; iBecomeFriendTm defaults to -1.
 */
using UnityEngine;
using AllaNor;
using InterMsg;

public class FriendChatParam
{
	public string msg;
	public bool right;
	public int type;
	public string job;
	public bool isNewSound;
	public int soundTime;
	public string soundKey;
	public int iBecomeFriendTm = -1;
    public int countryId;

}
