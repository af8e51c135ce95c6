/*
 * Builds and drives a three-tab friends leaderboard. On Start it takes the friend list from the
 * Fake_Friends array, sizes the daily worm-sent flags in Singleton_GameCurrency to match, clones
 * one template row per friend in each tab, and then opens the HP tab. Each tab button raises its
 * panel's depth, shows only its own list and calls RefreshFriendList. That method sorts friends in
 * place by the tab's score and writes the values into row widgets that Inz caches in parallel
 * arrays indexed by row. The HY tab also sets each row's send and receive buttons through
 * UIPanel_Friends_ItemIndex, and sending a worm flags that row and hides its button.
 */
using UnityEngine;
using System;

public class UIPanel_Friends : MonoBehaviour {
	
	//_-*************************************************************************************************************************************--
	//1.面板：好友
	//*************************************************************************************************************************************--
	
	//-------------
	public playerData[] Fake_Friends;//从服务器里获得
	/// <summary>
	/// Row i of every tab shows friends[i]; RefreshFriendList reorders this array in place, so its
	/// order is that of the last sorted tab.
	/// </summary>
	public playerData[] friends;//从服务器里获得		
	private UIPanel panel_HP,panel_PK,panel_HY;	
	private GameObject panelGO_HP,panelGO_PK,panelGO_HY;	
	private GameObject item_HP,item_PK,item_HY;	
	/// <summary>
	/// Parallel widget caches with one entry per friend row, filled by Inz and read by row position
	/// after sorting.
	/// </summary>
	private UISprite[] friends_IconInHP;	
	private UILabel[] friends_NameInHP;	
	private UISprite[] friends_OnLineInHP;	
	private UILabel[] friends_RankingInHP;
	private UILabel[] friends_RoundsInHP;
	private UISprite[] friends_IconInPK;	
	private UILabel[] friends_NameInPK;	
	private UISprite[] friends_OnLineInPK;	
	private UILabel[] friends_RankingInPK;
	private UILabel[] friends_DistanceInPK;	
	private UISprite[] friends_IconInHY;	
	private UILabel[] friends_NameInHY;	
	private UISprite[] friends_OnLineInHY;	
	private UILabel[] friends_StarNumInHY;
	private UIPanel_Friends_ItemIndex[] HY_ItemIndex;//用坐管理button		
	//------------
	private UITweener tweener_PanelFriends;
	private bool opened;//"面板是否出现在屏幕上"的标志
	private bool initials;//"选项是否初始化"

	//*************************************************************************************************************************************--
	void Start () {
		//从服务器里获得 好友资料
		GetFriendsDataFromServe();
		//生成好友的选项
		if (!initials) {
			// Inz must run after GetFriendsDataFromServe because it sizes the row arrays from
			// friends; BttnClick_HuoPao then needs the panel references that Inz fills.
			Inz();		
		}		
		//默认显示"火炮"界面		
		BttnClick_HuoPao();
	}
	//-----------------
	void GetFriendsDataFromServe () {
		// Fake_Friends must be assigned: a null array makes friends.Length below throw.
		friends=Fake_Friends;//先从假的信息中获得,实际的话需要从服务器获得。
		//每天给朋友兑换虫虫子
		Singleton_GameCurrency.FriendNumber=friends.Length;
		// The flag array gets one zeroed slot per friend before Get_SentFriendWormToday_ is
		// called.
		Singleton_GameCurrency.SentFriendWormToday_=new int[Singleton_GameCurrency.FriendNumber];
		Singleton_GameCurrency.Get_SentFriendWormToday_();
	}
	//-------------
	void Inz () {
		//获得 Panel 组件
		panel_HP=transform.FindChild("Panel_HP").GetComponent<UIPanel>();
		panel_PK=transform.FindChild("Panel_PK").GetComponent<UIPanel>();
		panel_HY=transform.FindChild("Panel_HY").GetComponent<UIPanel>();		
		//获得 Panel 的GameObject
		panelGO_HP=transform.FindChild("Panel_HP/Panel").gameObject;
		panelGO_PK=transform.FindChild("Panel_PK/Panel").gameObject;
		panelGO_HY=transform.FindChild("Panel_HY/Panel").gameObject;		
		//获得 列表元素
		item_HP=transform.FindChild("Panel_HP/Panel/ScrollView/Grid/Item 0").gameObject;  
		item_PK=transform.FindChild("Panel_PK/Panel/ScrollView/Grid/Item 0").gameObject;  
		item_HY=transform.FindChild("Panel_HY/Panel/ScrollView/Grid/Item 0").gameObject;  
		//为了排序从小到大，element的数据结构是数组
		if (friends!=null && friends.Length!=0) {//要从服务器里获得朋友人数			
			//实例化 分配数组空间
			friends_IconInHP=new UISprite[friends.Length];
			friends_NameInHP=new UILabel[friends.Length];
			friends_OnLineInHP=new UISprite[friends.Length];
			friends_RankingInHP=new UILabel[friends.Length];
			friends_RoundsInHP=new UILabel[friends.Length];
			friends_IconInPK=new UISprite[friends.Length];
			friends_NameInPK=new UILabel[friends.Length];
			friends_OnLineInPK=new UISprite[friends.Length];
			friends_RankingInPK=new UILabel[friends.Length];
			friends_DistanceInPK=new UILabel[friends.Length];
			friends_IconInHY=new UISprite[friends.Length];
			friends_NameInHY=new UILabel[friends.Length];
			friends_OnLineInHY=new UISprite[friends.Length];
			friends_StarNumInHY=new UILabel[friends.Length];
			HY_ItemIndex= new UIPanel_Friends_ItemIndex[friends.Length];
			//给data组件赋值
			for (int i=0;i<friends.Length;++i) {
				//1.下标==0,启用原组件引用,原组件保持可视化状态不变
				if (i==0) {
					//获得组件
					friends_IconInHP[i]=item_HP.transform.FindChild("Icon_Friend").GetComponent<UISprite>();
					friends_IconInPK[i]=item_PK.transform.FindChild("Icon_Friend").GetComponent<UISprite>();
					friends_IconInHY[i]=item_HY.transform.FindChild("Icon_Friend").GetComponent<UISprite>();
					friends_NameInHP[i]=item_HP.transform.FindChild("Label_Name").GetComponent<UILabel>();
					friends_NameInPK[i]=item_PK.transform.FindChild("Label_Name").GetComponent<UILabel>();
					friends_NameInHY[i]=item_HY.transform.FindChild("Label_Name").GetComponent<UILabel>();
					friends_OnLineInHP[i]=item_HP.transform.FindChild("Sprite_OnLine").GetComponent<UISprite>();
					friends_OnLineInPK[i]=item_PK.transform.FindChild("Sprite_OnLine").GetComponent<UISprite>();
					friends_OnLineInHY[i]=item_HY.transform.FindChild("Sprite_OnLine").GetComponent<UISprite>();
					friends_RankingInHP[i]=item_HP.transform.FindChild("Label_Ranking").GetComponent<UILabel>();//"提取"
					friends_RankingInPK[i]=item_PK.transform.FindChild("Label_Ranking").GetComponent<UILabel>();//"提取"
					friends_RoundsInHP[i]=item_HP.transform.FindChild("Label_Score").GetComponent<UILabel>();//"提取"
					friends_DistanceInPK[i]=item_PK.transform.FindChild("Label_Score").GetComponent<UILabel>();//"提取"
					friends_StarNumInHY[i]=item_HY.transform.FindChild("StarNum/Label_StarNum").GetComponent<UILabel>();//"提取"
					//组件赋值
					HY_ItemIndex[i]=item_HY.GetComponent<UIPanel_Friends_ItemIndex>();
				}
				//2.下标>0,实例化原组件,实例化的组件刷新值
				if (i>0) {
					//实例化
					GameObject nItem_HP=(GameObject)Instantiate(item_HP);
					// Each clone is placed under the template's grid and offset 10 units down per
					// index, so row 3 starts 30 units below row 0; the UIGrid.Reposition calls
					// after the loop then lay the rows out.
					nItem_HP.transform.parent=item_HP.transform.parent;
					nItem_HP.transform.localPosition=item_HP.transform.localPosition+Vector3.down*10*i;
					// Scale is reset to one because assigning transform.parent keeps the clone's
					// world scale.
					nItem_HP.transform.localScale=Vector3.one;
					GameObject nItem_PK=(GameObject)Instantiate(item_PK);
					nItem_PK.transform.parent=item_PK.transform.parent;
					nItem_PK.transform.localPosition=item_PK.transform.localPosition+Vector3.down*10*i;
					nItem_PK.transform.localScale=Vector3.one;
					GameObject nItem_HY=(GameObject)Instantiate(item_HY);
					nItem_HY.transform.parent=item_HY.transform.parent;
					nItem_HY.transform.localPosition=item_HY.transform.localPosition+Vector3.down*10*i;
					nItem_HY.transform.localScale=Vector3.one;
					// Clones get index i so that their UIPanel_Friends_ItemIndex matches their
					// slot in HY_ItemIndex; row 0 keeps the value set on the template.
					nItem_HY.GetComponent<UIPanel_Friends_ItemIndex>().index=i;
					//刷新数值
					friends_IconInHP[i]=nItem_HP.transform.FindChild("Icon_Friend").GetComponent<UISprite>();
					friends_IconInPK[i]=nItem_PK.transform.FindChild("Icon_Friend").GetComponent<UISprite>();
					friends_IconInHY[i]=nItem_HY.transform.FindChild("Icon_Friend").GetComponent<UISprite>();
					friends_NameInHP[i]=nItem_HP.transform.FindChild("Label_Name").GetComponent<UILabel>();
					friends_NameInPK[i]=nItem_PK.transform.FindChild("Label_Name").GetComponent<UILabel>();
					friends_NameInHY[i]=nItem_HY.transform.FindChild("Label_Name").GetComponent<UILabel>();
					friends_OnLineInHP[i]=nItem_HP.transform.FindChild("Sprite_OnLine").GetComponent<UISprite>();
					friends_OnLineInPK[i]=nItem_PK.transform.FindChild("Sprite_OnLine").GetComponent<UISprite>();
					friends_OnLineInHY[i]=nItem_HY.transform.FindChild("Sprite_OnLine").GetComponent<UISprite>();
					friends_RankingInHP[i]=nItem_HP.transform.FindChild("Label_Ranking").GetComponent<UILabel>();
					friends_RankingInPK[i]=nItem_PK.transform.FindChild("Label_Ranking").GetComponent<UILabel>();
					friends_RoundsInHP[i]=nItem_HP.transform.FindChild("Label_Score").GetComponent<UILabel>();
					friends_DistanceInPK[i]=nItem_PK.transform.FindChild("Label_Score").GetComponent<UILabel>();
					friends_StarNumInHY[i]=nItem_HY.transform.FindChild("StarNum/Label_StarNum").GetComponent<UILabel>();
					//组件赋值
					HY_ItemIndex[i]=nItem_HY.GetComponent<UIPanel_Friends_ItemIndex>();
				
				}			
			}
		}				  
		// Grids are laid out even when friends is empty, which leaves only the template rows.
		panelGO_HP.GetComponentInChildren<UIGrid>().Reposition();
		panelGO_HY.GetComponentInChildren<UIGrid>().Reposition();
		panelGO_PK.GetComponentInChildren<UIGrid>().Reposition();
		//2.开启UITweener动画脚本		
		tweener_PanelFriends=transform.GetComponent<UITweener>();
		// Rewinding first puts the panel at the tween's starting pose before the tweener is
		// switched off.
		tweener_PanelFriends.ResetToBeginning();
		tweener_PanelFriends.enabled=false;//面板不会开始执行动画,需要手动调用动画的方法开启	
		initials=true;
	}
	//----------------		
	void Refresh_HY_Button () {
		//赐名按钮
		for (int i=0;i<friends.Length;++i) {
			//1.每天重置朋友们分配给他们的sentFriendWormIndex数值
			if (DateTime.Parse(Singleton_GameCurrency.systemTime_PlayLuckyDraw)!=DateTime.Today)
			{		
				// When the stored systemTime_PlayLuckyDraw is not today, every send button shows
				// regardless of the flags; DateTime.Parse throws if that string is not a date.
				HY_ItemIndex[i].Show_SendButton();
			}				
			else if (Singleton_GameCurrency.SentFriendWormToday_!=null
			 &&	Singleton_GameCurrency.SentFriendWormToday_.Length!=0)
			{
				//2.查看index数组的值,是否把奖励发送给上次已经发送过的朋友
				//0:没有发送bonus给该朋友
				//1:发送过bonus,今天不再给该朋友发送bonus
				if (Singleton_GameCurrency.SentFriendWormToday_[i]==0) {
					// On the same day, flag 0 shows the button and any other value hides it; with
					// a null or empty flag array the buttons keep their current state.
					HY_ItemIndex[i].Show_SendButton();
				}
				else {//==1
					HY_ItemIndex[i].Hide_SendButton();				
				}
			}			
		}		
		
		//领取按钮
		for (int i=0;i<friends.Length;++i) {
			// Every receive button is hidden here, and nothing in this class shows them again.
			HY_ItemIndex[i].Hide_ReceiveButton();	
		}
		
	}	
	//--------------	
	void RefreshFriendList (int type) {//0:火炮赛,1:泡酷赛,2:好友赛
		// With an empty or null list nothing is sorted and the rows keep their template contents;
		// a type outside 0 to 2 also does nothing.
		if (friends==null || friends.Length==0) return;
		if (type==0) {
			int iMax=0;
			// Selection sort, highest first. For rounds 3, 7, 5, pass 0 swaps 7 to the front to
			// give 7, 3, 5, and pass 1 swaps 5 forward to give 7, 5, 3. Friends with equal scores
			// are not guaranteed to keep their order.
			for (int i=0;i<friends.Length-1;++i) {
				iMax=i;
				for (int j=i+1;j<friends.Length;++j) {
					if (friends[j].player_RoundsInCannon>friends[iMax].player_RoundsInCannon) {
						iMax=j;
					}				
				}	
				playerData _item=friends[iMax];
				friends[iMax]=friends[i];
				friends[i]=_item;
			}
			for (int i=0;i<friends.Length;++i) {
				// The sprite is replaced only when player_Icon is set, so a friend without an icon
				// shows whatever sprite that row already had.
				if (friends[i].player_Icon) {
					friends_IconInHP[i].spriteName=friends[i].player_Icon.name;									
				}
				friends_NameInHP[i].text=friends[i].player_Name;
				if (friends[i].player_OnLine) {
					friends_OnLineInHP[i].color=Color.green;				
				}
				else {
					friends_OnLineInHP[i].color=Color.red;
				}
				// Ranking is the row position after sorting, so 1 marks the highest rounds value.
				friends_RankingInHP[i].text=(i+1).ToString();
				friends_RoundsInHP[i].text=friends[i].player_RoundsInCannon.ToString();
			}
			panelGO_HP.GetComponentInChildren<UIGrid>().Reposition();				
		}
		else if (type==1) {
			int iMax=0;
			// Same sort as tab 0, keyed on player_DistanceInParkour.
			for (int i=0;i<friends.Length-1;++i) {
				iMax=i;
				for (int j=i+1;j<friends.Length;++j) {
					if (friends[j].player_DistanceInParkour>friends[iMax].player_DistanceInParkour) {
						iMax=j;
					}				
				}	
				playerData _item=friends[iMax];
				friends[iMax]=friends[i];
				friends[i]=_item;
			}
			for (int i=0;i<friends.Length;++i) {
				if (friends[i].player_Icon) {
					friends_IconInPK[i].spriteName=friends[i].player_Icon.name;									
				}
				friends_NameInPK[i].text=friends[i].player_Name;
				if (friends[i].player_OnLine) {
					friends_OnLineInPK[i].color=Color.green;				
				}
				else {
					friends_OnLineInPK[i].color=Color.red;
				}
				friends_RankingInPK[i].text=(i+1).ToString();
				friends_DistanceInPK[i].text=friends[i].player_DistanceInParkour.ToString();
			}
			panelGO_PK.GetComponentInChildren<UIGrid>().Reposition();						
		}	
		else if (type==2) {
			int iMax=0;
			// Same sort keyed on player_StarNum; this tab has no ranking label.
			for (int i=0;i<friends.Length-1;++i) {
				iMax=i;
				for (int j=i+1;j<friends.Length;++j) {
					if (friends[j].player_StarNum>friends[iMax].player_StarNum) {
						iMax=j;
					}				
				}	
				playerData _item=friends[iMax];
				friends[iMax]=friends[i];
				friends[i]=_item;
			}
			for (int i=0;i<friends.Length;++i) {
				if (friends[i].player_Icon) {
					friends_IconInHY[i].spriteName=friends[i].player_Icon.name;									
				}
				friends_NameInHY[i].text=friends[i].player_Name;
				if (friends[i].player_OnLine) {
					friends_OnLineInHY[i].color=Color.green;				
				}
				else {
					friends_OnLineInHY[i].color=Color.red;
				}
				friends_StarNumInHY[i].text=friends[i].player_StarNum.ToString();
			}
			panelGO_HY.GetComponentInChildren<UIGrid>().Reposition();										
		}	
	}	
	//-------------------	
	//***************************************************************
	public void SendFriendAWorm (string friendname,int friendindex) {
		print("赏赐   "+ friendname +   "   一条虫子!! 不客气!!   "+friendindex);
		// friendindex must lie within the flag array. Setting the flag to 1 makes later same-day
		// button refreshes hide this row's send button, and Rec_SentFriendWormToday_ is given the
		// index to record.
		Singleton_GameCurrency.SentFriendWormToday_[friendindex]=1;
		Singleton_GameCurrency.Rec_SentFriendWormToday_(friendindex);
		
		HY_ItemIndex[friendindex].Hide_SendButton();
	}
	//---------------
	public void GetWormFromFriend () {
		// Adds one life per call; this method sets no daily limit.
		Singleton_GameCurrency.crrtLife+=1;
		Singleton_GameCurrency.Rcd_CrrtLife();		
	}
	
	//***************************************************************
	public void BttnClick_OpenClose () {
		// opened starts false, so the first click plays the tween forward and the next click
		// reverses it.
		if (opened) {
			tweener_PanelFriends.PlayReverse();
		}
		else {
			tweener_PanelFriends.PlayForward();
		}
		opened=!opened;	
	}
	//-------------
	public void BttnClick_HuoPao () {
		// Depth 202 puts the chosen tab's panel above the other two at 200, and only the chosen
		// tab's inner panel is active.
		panel_HP.depth=202;
		panel_PK.depth=200;
		panel_HY.depth=200;
		panelGO_HP.SetActive(true);
		panelGO_PK.SetActive(false);
		panelGO_HY.SetActive(false);
		RefreshFriendList(0);
	}
	//-------------
	public void BttnClick_PaoKu () {
		panel_HP.depth=200;
		panel_PK.depth=202;
		panel_HY.depth=200;
		panelGO_HP.SetActive(false);
		panelGO_PK.SetActive(true);
		panelGO_HY.SetActive(false);
		RefreshFriendList(1);
	}
	//-------------
	public void BttnClick_HaoYou () {
		// Unlike the other tabs, this one first refreshes the per-row send and receive buttons.
		Refresh_HY_Button();//赐名按钮
		panel_HP.depth=200;
		panel_PK.depth=200;
		panel_HY.depth=202;
		panelGO_HP.SetActive(false);
		panelGO_PK.SetActive(false);
		panelGO_HY.SetActive(true);
		RefreshFriendList(2);
	}	
	//------------------
		

}
