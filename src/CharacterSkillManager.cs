/*
 * Runs a character's skills. DeploySkill picks a skill description and fills tempSkillPowerValue,
 * either from the hero's upgrade level or from an item. It then takes one of three paths: spawn a
 * bullet prefab, spawn explosions at the player (and optionally at following chicks), or apply
 * effects straight to the player. Timed effects (super mode, invisibility, rocket speed, scene
 * freeze) store an end time in a timer field; Update compares each against Time.time and calls the
 * matching Recover method, which clears the effect's flag and zeroes its timer. OnEnable must run
 * before DeploySkill, because it caches the CharacterSystem and spawn point used there.
 */
using UnityEngine;

public class CharacterSkillManager : MonoBehaviour
{
    // this script you can just add onto PlayerCharacter / GamePlaySingletonData.MainPlayer
    public GameObject skills;
    [HideInInspector]
    public bool ButtonTriggers_Skills;
    /// <summary>
    /// Skill currently being deployed; overwritten on each DeploySkill call and read later by the
    /// Apply methods and spawn helpers, so they always act on the most recent skill.
    /// </summary>
    SkillBaseData skilldata;

    /// <summary>
    /// Point bullets spawn from, one unit above; looked up by child name in OnEnable only when not
    /// already set.
    /// </summary>
    Transform skillSpawnPos;
    CharacterSystem charactersystem;

    float tempCoolDownValue;
    /// <summary>
    /// Power values for the current deployment (duration, count cap, explosion range, rocket
    /// speed), shared by every Apply method, so a later DeploySkill changes the durations used by
    /// effects it starts.
    /// </summary>
    SkillPowerInfo tempSkillPowerValue;

    private void OnEnable()
    {
        // Resets skilldata to the default skill each time the component is enabled.
        skilldata = skills.GetComponent<SkillBaseData>();
        charactersystem = GetComponent<CharacterSystem>();

        tempSkillPowerValue = new SkillPowerInfo();

        // Only the super mode timer is cleared here; the other timers keep any end time set before
        // the component was disabled.
        timer_SuperMode = 0f;

        if (!skillSpawnPos)
        {
                skillSpawnPos = transform.FindChild("LookingAround_JNT");
        }
    }

    /// <summary>
    /// Each timer holds the Time.time at which its effect ends, or 0 when idle; e.g. LastTime 5
    /// used at time 12 gives 17, and the first Update with Time.time &gt;= 17 recovers the effect.
    /// </summary>
    float timer_SuperMode = 0f;
    float timer_Invisiable = 0f;
    float timer_FastRun = 0f;
    float timer_HourGlass = 0f;

    // reset skill function
    private void Update()
    {
        // Pressing q fires the default skill as a hero skill, so its power comes from the hero's
        // upgrade level.
        if (Input.GetKeyUp("q"))
        {
            DeploySkill(null, false);
        }

        
        
        // if main character dead, recover all the influence due to skill
        if (GamePlaySingletonData.b_Chick_Dying|| GamePlaySingletonData.b_Chick_Dead)
        {
            // switcher_dead makes the clean-up run once per dying or dead spell; it resets when
            // the chick is alive again, so a later death cleans up again.
            if (!switcher_dead)
            {
                switcher_dead = true;

                // Checks the effect flags rather than the timers, so effects are undone on death
                // even before their end time.
                if (charactersystem._b_Invisiable)
                {
                    RecoverFromInvisiable();
                }
                if (charactersystem._b_OnRocket)
                {
                    RecoverFromFastRun();
                }
                if (GamePlaySingletonData.b_GameTimeInFreeze)
                {
                    RecoverFromHourGlass();
                }
            }
        }
        else
        {
            switcher_dead = false;
        }
        // Check All the timers 

        if (Time.time >= timer_SuperMode && timer_SuperMode != 0f)
        {
            RecoverFromSuperMode();
        }
        if (Time.time >= timer_Invisiable && timer_Invisiable != 0f)
        {
            RecoverFromInvisiable();
        }
        if (Time.time >= timer_FastRun && timer_FastRun != 0f)
        {
            RecoverFromFastRun();
        }
        if (Time.time >= timer_HourGlass  && timer_HourGlass != 0f )
        {
            RecoverFromHourGlass();
        }
    }
    /// <summary>
    /// True once death clean-up has run, until the chick is no longer dying or dead.
    /// </summary>
    bool switcher_dead=false;
    bool b_inHourGlass_Freeze;

    /// <summary>
    /// Ends super mode by clearing the revive flag; outside normal levels, in a parkour level with
    /// a trap speed override active, it reapplies the trap's speed.
    /// </summary>
    void RecoverFromSuperMode()
    {
        charactersystem._b_InRevive =false;
        timer_SuperMode = 0f;

        if (!GamePlaySingletonData.b_normalLevel )
        {
            if (GamePlaySingletonData.b_paukourLevel && GamePlaySingletonData.MainPlayerSystem._b_OverrideMoveSpeed_ByTraps)
            {
                print(GamePlaySingletonData.MainPlayerSystem.OverrideMoveSpeed_InTrpas);
                charactersystem.characterstatus.OverrideMoveSpeed(GamePlaySingletonData.MainPlayerSystem.OverrideMoveSpeed_InTrpas,false);
            }
        }


    }
    /// <summary>
    /// Ends invisibility; also called from Update on death, which is why it zeroes the timer as
    /// well, so the timer check does not run it again.
    /// </summary>
    void RecoverFromInvisiable()
    {
        charactersystem._b_Invisiable = false;
        timer_Invisiable = 0f;
    }
    /// <summary>
    /// Ends rocket mode: turns off the audio on child Cube, stops the rocket state, and restores
    /// speed. In normal and cannon levels speed returns to the MoveSpeed_ value for the hero's
    /// upgrade level, then an active trap override is applied over it; parkour levels hand the
    /// correction to oilbucketmain.
    /// </summary>
    public void RecoverFromFastRun()
    {
        charactersystem._b_OnRocket = false;
        timer_FastRun = 0f;
        transform.FindChild("Cube").GetComponent<AudioSource>().enabled = false;
        charactersystem.characterstatus.Stop_Skill_RocketState();

        if (GamePlaySingletonData.b_normalLevel || GamePlaySingletonData.b_cannonLevel)
        {
            // MinSpeed is reset here because ApplyOnRocket adds RocketSpeed on top of MinSpeed for
            // the next rocket.
            charactersystem.characterstatus.MinSpeed = charactersystem.ChrUpgradableAttri.MoveSpeed_[Data_Singleton.LevelOfHeroInfo[charactersystem.HeroIndex].Level_MoveSpeed].Value;
            charactersystem.characterstatus.OverrideMoveSpeed(charactersystem.characterstatus.MinSpeed, true);

            if (GamePlaySingletonData.MainPlayerSystem._b_OverrideMoveSpeed_ByTraps)
            {
                charactersystem.characterstatus.OverrideMoveSpeed(GamePlaySingletonData.MainPlayerSystem.OverrideMoveSpeed_InTrpas,false);  
            }

        }
        else if (GamePlaySingletonData.b_paukourLevel)
        {
            GamePlaySingletonData.oilbucketmain.correctCurrentMoveSpeed();
        }

    }
    /// <summary>
    /// Unfreezes the scene and clears both the freeze flag and the timer, so after death clean-up
    /// the timer check in Update does not run it a second time.
    /// </summary>
    public void RecoverFromHourGlass()
    {
        GamePlaySingletonData.b_GameTimeInFreeze = false;
        timer_HourGlass = 0f;
        GamePlaySingletonData.Recover_From_FreezeAllScene();
    }
    // Actual using skill part:
    public void DeploySkill(SkillBaseData skilldatabase, bool b_ItemSkill)
    {
        // Marks this level's no-item-use achievement entry as 2 unless it already holds 1 or the
        // level mode is 4, 5 or 6; this runs before any early return, so a blocked bomb still
        // counts as a use.
        if (Singleton_Achievement.NoItemUse_BeatUp[Level_Singleton._levelAllIndex] != 1 && Level_Singleton._levelMode != 4 && Level_Singleton._levelMode != 5 && Level_Singleton._levelMode != 6)
            Singleton_Achievement.NoItemUse_BeatUp[Level_Singleton._levelAllIndex] = 2;

        // A null argument falls back to the default skill held by skills.
        skilldata = skilldatabase;
        if (!skilldata)
        {
            skilldata = skills.GetComponent<SkillBaseData>();
        }

        // Creates eight default hero level entries when none are loaded, so the lookups below
        // indexed by HeroIndex read default levels.
        if (Data_Singleton.LevelOfHeroInfo == null)
        {
            Data_Singleton.LevelOfHeroInfo = new LevelOfHero[8];
            for (int i = 0; i < Data_Singleton.LevelOfHeroInfo.Length; i++)
            {
                if (Data_Singleton.LevelOfHeroInfo[i] == null)
                    Data_Singleton.LevelOfHeroInfo[i] = new LevelOfHero();
            }
        }
        // Initialize the values:

        if (!b_ItemSkill)
        {
            // Hero skills read power from SkillPower_ at the hero's Level_SkillPower; if
            // SkillPower_ is null, the values from the previous deployment stay in
            // tempSkillPowerValue.
            if (charactersystem.ChrUpgradableAttri.SkillPower_ != null)
            {
                tempSkillPowerValue.LastTime = charactersystem.ChrUpgradableAttri.SkillPower_[Data_Singleton.LevelOfHeroInfo[charactersystem.HeroIndex].Level_SkillPower].LastTime;
                tempSkillPowerValue.Number = charactersystem.ChrUpgradableAttri.SkillPower_[Data_Singleton.LevelOfHeroInfo[charactersystem.HeroIndex].Level_SkillPower].Number;
                tempSkillPowerValue.Range = charactersystem.ChrUpgradableAttri.SkillPower_[Data_Singleton.LevelOfHeroInfo[charactersystem.HeroIndex].Level_SkillPower].Range;
                tempSkillPowerValue.RocketSpeed = charactersystem.ChrUpgradableAttri.SkillPower_[Data_Singleton.LevelOfHeroInfo[charactersystem.HeroIndex].Level_SkillPower].RocketSpeed;
            }
        }
        else if (b_ItemSkill)
        {
            // Item skills take power from the ItemSkillBase on the skill object instead, ignoring
            // hero upgrades.
            tempSkillPowerValue.LastTime = skilldata.GetComponent<ItemSkillBase>().SkillPower.LastTime;
            tempSkillPowerValue.Number = skilldata.GetComponent<ItemSkillBase>().SkillPower.Number;
            tempSkillPowerValue.Range = skilldata.GetComponent<ItemSkillBase>().SkillPower.Range;
            tempSkillPowerValue.RocketSpeed = skilldata.GetComponent<ItemSkillBase>().SkillPower.RocketSpeed;
        }




        // Exactly one of three paths runs: bullet, explosion, or direct effect on the player; the
        // bullet path wins when both bullet and explosion flags are set.
        if (skilldata.BulletAttrbute.Need_Bullet)
        {
            if (skilldata.BulletAttrbute.BulletPrefab)
            {
                if (skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Chick_Bomb || skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Items_Bomb)
                {
                    if (GamePlaySingletonData.Bombs != null)
                    {
                        // Number caps how many bombs may exist at once: with Number 3 and 3 bombs
                        // live, the call returns before spawning, counting the use, or entering
                        // the bomb state.
                        if (GamePlaySingletonData.Bombs.Length >= tempSkillPowerValue.Number)
                            return;

                        // The use count is saved and achievement 45 is checked only when the Bombs
                        // array is non-null.
                        Singleton_Achievement.SkillUse_Bomb++;
                        Singleton_Achievement.SaveSkillUse_Bomb();
                        AchievementManager.Detect_Achv_45();
                    }
                }
                else if (skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Chick_SpawnDollChick || skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Item_DollChick)
                {
                    if (GamePlaySingletonData.DollChicks != null)
                    {
                        // Same cap for doll chicks; a null array skips the check.
                        if (GamePlaySingletonData.DollChicks.Length >= tempSkillPowerValue.Number)
                            return;
                    }
                }

                // Spawns one unit above the spawn point, which must have been found in OnEnable.
                GameObject tempBullet = (GameObject)Instantiate(skilldata.BulletAttrbute.BulletPrefab, skillSpawnPos.position + Vector3.up, Quaternion.identity);

                if (skilldata.BulletAttrbute.AlignToCenter)
                {
                    Vector3 bulletPos = tempBullet.transform.position;

                    // Snaps x and z to the grid cell given by ConvertToIntVec, keeping the spawned
                    // height.
                    Vector2 gridPos = AlignToCenter.ConvertToIntVec(bulletPos.x, bulletPos.z);
                    tempBullet.transform.position = new Vector3(gridPos.x, tempBullet.transform.position.y, gridPos.y);
                }
                
                // Ensures a BulletBase exists, so the prefab need not carry one.
                if (!tempBullet.GetComponent<BulletBase>())
                    tempBullet.AddComponent<BulletBase>();
                BulletBase bulletbase = tempBullet.GetComponent<BulletBase>();
                
                // Only bomb and doll chick bullets are given trigger info here.
                if (skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Chick_Bomb || skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Items_Bomb
                    || skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Chick_SpawnDollChick || skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Item_DollChick)
                    bulletbase.GetBulletInfo_OnTriggerEnter(gameObject, skilldata.skillCoreEffect, skilldata.ExploreAttribute, true, skilldata.BulletAttrbute.Could_Trigger_If_Click);

                    // Timed auto explosion is set up only when the delay or the lifetime is
                    // positive.
                    if (skilldata.BulletAttrbute.BulletDelayTime > 0f || skilldata.BulletAttrbute.BulletExistTime > 0f)
                bulletbase.AutoExplore_After_ExistTime(skilldata.BulletAttrbute.BulletDelayTime, skilldata.BulletAttrbute.BulletExistTime);


                
            }
        }
        else if (skilldata.ExploreAttribute.Need_BulletExplore)
        {

            // When effects inherit from the main chick, an explosion spawns at the player and at
            // each chick in AllChicks that is following a target.
            if (skilldata.skillCoreEffect.Inherit_SkillPower_FromMainChick)
            {
                ApplyBulletExplore(transform.position);

                for (int i = 0; i < GamePlaySingletonData.AllChicks.Length; i++)
                {
                    if (GamePlaySingletonData.AllChicks[i].GetComponent<CharacterSystem>()._b_KeepFollowTarget)
                    {
                        ApplyBulletExplore(GamePlaySingletonData.AllChicks[i].transform.position);
                    }
                }
            }
            else
            {
                ApplyBulletExplore(transform.position);
            }
        
        }
        else if (!skilldata.ExploreAttribute.Need_BulletExplore && !skilldata.BulletAttrbute.Need_Bullet)
        {
            ApplySkillResultToPlayer();
        }
        
            // Picks the character state from the skill name after any path that did not return
            // early; skills not listed here get no state call.
            if (skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Chick_Bomb)
            {
                charactersystem.characterstatus.Skill_BombState();
            }
            else if (skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Chick_Farty)
            {
                charactersystem.characterstatus.Skill_FartyState();
            }
            else if (skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Chick_SpawnDollChick)
            {
                charactersystem.characterstatus.Skill_DollChickState();
            }
            else if (skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Items_Bomb)
            {
                charactersystem.characterstatus.ItemSkill_BombState();
            }
            else if (skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Items_Farty)
            {
                charactersystem.characterstatus.ItemSkill_FartyState();
            }
            else if (skilldata.Select_SkillEnumName.skillenumname == SkillEnumName.skillEnumName.Item_DollChick)
            {
                charactersystem.characterstatus.ItemSkill_DollChickState();
            }
      
    }
    /// <summary>
    /// Spawns the explosion prefab at position and sets how it hits: with Range &gt; 0 and
    /// ExplorePrefabAddCollider, trigger boxes are added; with Range &gt; 0 and no collider flag,
    /// the effects go straight to the player; with Range 0, only the prefab and its ExploreBase are
    /// set. Returns without spawning when no prefab is set.
    /// </summary>
    public void ApplyBulletExplore(Vector3 position)
    {
        if (!skilldata.ExploreAttribute.BulletExplorePrefab)
            return;

        GameObject explosion = (GameObject)Instantiate(skilldata.ExploreAttribute.BulletExplorePrefab, position, Quaternion.identity);
        explosion.SetActive(true);

        if (skilldata.ExploreAttribute.ExploreExitTime > 0)
        {
            // A non-positive exit time leaves the explosion in the scene.
            Destroy(explosion, skilldata.ExploreAttribute.ExploreExitTime);
        }
        if (tempSkillPowerValue.Range > 0)
        {
            if (skilldata.ExploreAttribute.ExplorePrefabAddCollider)
            {
                explosion.AddComponent<BoxCollider>();
                // A gravity-free Rigidbody lets the trigger boxes raise trigger events without the
                // explosion falling.
                explosion.AddComponent<Rigidbody>();

                explosion.GetComponent<Rigidbody>().useGravity = false;

                BoxCollider coliderbase = explosion.GetComponent<BoxCollider>();
                coliderbase.isTrigger = true;


                // Range 1 builds a plus shape: a 5-unit centre box and four 5-unit boxes offset 5
                // units along +x, -x, +z and -z, spanning 15 units along each axis.
                if (tempSkillPowerValue.Range == 1)
                {
                    coliderbase.size = Vector3.one * 5;

                    BoxCollider boxRight = explosion.AddComponent<BoxCollider>();
                    boxRight.isTrigger = true;
                    boxRight.size = Vector3.one * 5;
                    boxRight.center = new Vector3(5, 0, 0);

                    BoxCollider boxLeft = explosion.AddComponent<BoxCollider>();
                    boxLeft.isTrigger = true;
                    boxLeft.size = Vector3.one * 5;
                    boxLeft.center = new Vector3(-5, 0, 0);

                    BoxCollider boxForward = explosion.AddComponent<BoxCollider>();
                    boxForward.isTrigger = true;
                    boxForward.size = Vector3.one * 5;
                    boxForward.center = new Vector3(0, 0, 5);

                    BoxCollider boxBack = explosion.AddComponent<BoxCollider>();
                    boxBack.isTrigger = true;
                    boxBack.size = Vector3.one * 5;
                    boxBack.center = new Vector3(0, 0, -5);

                }
                else
                {
                    // Other ranges use one cube scaled by range; e.g. Range 3 gives a 15-unit box.
                    coliderbase.size = Vector3.one * 5 * tempSkillPowerValue.Range;
                }
            }
            else
            {
                // Without an added collider the player effects apply once per call, so the inherit
                // path applies them once for each explosion it spawns.
                ApplySkillResultToPlayer();
            }
        }
        if (!explosion.GetComponent<ExploreBase>())
        {
            explosion.AddComponent<ExploreBase>();
        }


        // Passes the skill's core effect to the ExploreBase on the explosion.
        explosion.GetComponent<ExploreBase>().skillCoreEffect = skilldata.skillCoreEffect;
    }
    /// <summary>
    /// Applies each player or scene effect whose flag is set; several may apply in one call.
    /// </summary>
    private void ApplySkillResultToPlayer()
    {
        // apply the skill results to player

        if (skilldata.skillCoreEffect.On_PlayerInvisiable)
        {
            ApplyInvisiable();
        }

        if (skilldata.skillCoreEffect.On_PlayerTakeRocket)
        {
            ApplyOnRocket();
            // A rocket also spawns the extra VFX and SFX, each lasting LastTime.
            SpawnOtherAttribute();
        }

        if (skilldata.skillCoreEffect.On_PlayerSuper)
        {
            ApplySuper();
        }
        if (skilldata.skillCoreEffect.On_PlayerBallon)
        {
            Apply_FlyToSafePlaceByBallon();
        }
        if (skilldata.skillCoreEffect.On_SceneHourGlass)
        {
            Apply_Scene_HourGlass();
        }

    }
    /// <summary>
    /// Raises the top speed to RocketSpeed above MinSpeed, e.g. MinSpeed 6 and RocketSpeed 4 give
    /// 10, and sets the end time; RecoverFromFastRun restores the speed.
    /// </summary>
    public void ApplyOnRocket()
    {
        charactersystem._b_OnRocket = true;

        timer_FastRun = Time.time + tempSkillPowerValue.LastTime;
        // The AudioSource on child Cube plays while rocketing and is disabled again on recovery.
        transform.FindChild("Cube").GetComponent<AudioSource>().enabled = true;


        charactersystem.characterstatus.MaxSpeed = tempSkillPowerValue.RocketSpeed + charactersystem.characterstatus.MinSpeed;
        charactersystem.characterstatus.OverrideMoveSpeed(charactersystem.characterstatus.MaxSpeed, true);
    }
    /// <summary>
    /// A second use while active replaces the end time with now plus LastTime rather than adding to
    /// it.
    /// </summary>
    public void ApplyInvisiable()
    {
        timer_Invisiable = Time.time + tempSkillPowerValue.LastTime;
        charactersystem._b_Invisiable = true;
    }

    /// <summary>
    /// Spawns the OtherAttribute VFX and SFX, either at every InitialPos or, when there are none,
    /// at this character. Any earlier copy under the same point is destroyed first so repeated uses
    /// do not stack, and each new copy is destroyed after LastTime.
    /// </summary>
    void SpawnOtherAttribute()
    {

        if (skilldata.OtherAttribute.Need_Other)
        {
            if (skilldata.OtherAttribute.InitialPos.Length > 0)
            {
                for (int i = 0; i < skilldata.OtherAttribute.InitialPos.Length; i++)
                {
                    // destroy if avaliable:
                    if (skilldata.OtherAttribute.InitialPos[i].FindChild(skilldata.OtherAttribute.Other_VFX_Prefab.name + "(Clone)"))
                    {
                        // Finds an earlier copy by the name Unity gives an instance: the prefab
                        // name plus (Clone).
                        Destroy(skilldata.OtherAttribute.InitialPos[i].FindChild(skilldata.OtherAttribute.Other_VFX_Prefab.name + "(Clone)").gameObject);
                    }
                    // instantiate 
                    GameObject VFX_prefab = (GameObject)Instantiate(skilldata.OtherAttribute.Other_VFX_Prefab, skilldata.OtherAttribute.InitialPos[i].transform.position, skilldata.OtherAttribute.Other_VFX_Prefab.transform.rotation);

                    // add the parent to the instantiated object
                    if (skilldata.OtherAttribute.FollowInitialPos)
                    {
                        // With FollowInitialPos the copy moves with its point, and its rotation is
                        // reset to match the parent.
                        VFX_prefab.transform.parent = skilldata.OtherAttribute.InitialPos[i].transform;
                        VFX_prefab.transform.localRotation = Quaternion.identity;
                    }

                    Destroy(VFX_prefab, tempSkillPowerValue.LastTime);







                    if (skilldata.OtherAttribute.InitialPos[i].FindChild(skilldata.OtherAttribute.Other_SFX_Prefab.name + "(Clone)"))
                    {
                        Destroy(skilldata.OtherAttribute.InitialPos[i].FindChild(skilldata.OtherAttribute.Other_SFX_Prefab.name + "(Clone)").gameObject);
                    }

                    GameObject SFX_prefab = (GameObject)Instantiate(skilldata.OtherAttribute.Other_SFX_Prefab, skilldata.OtherAttribute.InitialPos[i].transform.position, skilldata.OtherAttribute.Other_SFX_Prefab.transform.rotation);

                    if (skilldata.OtherAttribute.FollowInitialPos)
                    {
                        SFX_prefab.transform.parent = skilldata.OtherAttribute.InitialPos[i].transform;
                    }

                    Destroy(SFX_prefab, tempSkillPowerValue.LastTime);
                }
            }
            else if (skilldata.OtherAttribute.InitialPos.Length == 0)
            {
                // With no positions, each prefab is optional and spawns at this character.
                if (skilldata.OtherAttribute.Other_VFX_Prefab)
                {
                    if (transform.FindChild(skilldata.OtherAttribute.Other_VFX_Prefab.name + "(Clone)"))
                    {
                        Destroy(transform.FindChild(skilldata.OtherAttribute.Other_VFX_Prefab.name + "(Clone)").gameObject);
                    }

                    GameObject VFX_prefab = (GameObject)Instantiate(skilldata.OtherAttribute.Other_VFX_Prefab, transform.position, skilldata.OtherAttribute.Other_VFX_Prefab.transform.rotation);

                    if (skilldata.OtherAttribute.FollowInitialPos)
                    {
                        VFX_prefab.transform.parent = transform;
                        VFX_prefab.transform.localRotation = Quaternion.identity;
                    }
                    Destroy(VFX_prefab, tempSkillPowerValue.LastTime);

                }
                if (skilldata.OtherAttribute.Other_SFX_Prefab)
                {
                    if (transform.FindChild(skilldata.OtherAttribute.Other_SFX_Prefab.name + "(Clone)"))
                    {
                        Destroy(transform.FindChild(skilldata.OtherAttribute.Other_SFX_Prefab.name + "(Clone)").gameObject);
                    }




                    GameObject SFX_prefab = (GameObject)Instantiate(skilldata.OtherAttribute.Other_SFX_Prefab, transform.position, skilldata.OtherAttribute.Other_SFX_Prefab.transform.rotation);

                    if (skilldata.OtherAttribute.FollowInitialPos)
                    {
                        SFX_prefab.transform.parent = transform;
                    }
                    Destroy(SFX_prefab, tempSkillPowerValue.LastTime);

                }
            }
        }
        
    }

    /// <summary>
    /// Super mode is the revive flag on CharacterSystem, cleared by RecoverFromSuperMode at the end
    /// time.
    /// </summary>
    public void ApplySuper()
    {
        charactersystem._b_InRevive = true;
        timer_SuperMode = Time.time + tempSkillPowerValue.LastTime;
    }
    public void ApplyFarty()
    {
        // when you use this, please add every effect by yourself
    }
    public void Apply_SpawnDollChick()
    {
       // when you use this, please add every effect by yourself

        



    }


    /// <summary>
    /// Detaches the last chick in the follow line and sends it to safety: the line's tail moves to
    /// that chick's leader, the links both ways are cut, the chick's fly flag is set, and it is
    /// destroyed after LastTime. Nothing happens if the last cube belongs to the main player.
    /// </summary>
    public void Apply_FlyToSafePlaceByBallon()
    {
        CharacterSystem rescuedChick = GamePlaySingletonData.theLastCubeInLine.GetComponentInParent<CharacterSystem>();

        if (rescuedChick.gameObject.GetInstanceID() == GamePlaySingletonData.MainPlayer.GetInstanceID())
            return;

        // The new tail is read from rescuedChick before its link is cleared below; reversing these
        // steps would lose the leader.
        GamePlaySingletonData.theLastCubeInLine = rescuedChick.FollowingTarget_AsChild;

        GamePlaySingletonData.theLastCubeInLine.GetComponentInParent<CharacterSystem>().FollowedTarget_AsParent = null;
        rescuedChick.FollowingTarget_AsChild = null;
        rescuedChick._b_FlyToSafePlace = true;


        if (skilldata.OtherAttribute.Need_Other)
        { 
            // The spawn helpers return the last copy made, or null, so only that copy is timed and
            // reparented here.
            GameObject tempVFX = SpawnOtherAttribute_VFX();
            
                Destroy(tempVFX, tempSkillPowerValue.LastTime);

            if (skilldata.OtherAttribute.FollowInitialPos && tempVFX)
            {
                tempVFX.transform.parent = rescuedChick.transform;
                // Places the effect 12 units above the rescued chick so it moves with it.
                tempVFX.transform.localPosition = Vector3.up * 12f;
            }



            GameObject tempSFX = SpawnOtherAttribute_SFX();
           
                Destroy(tempSFX, tempSkillPowerValue.LastTime);


            if (skilldata.OtherAttribute.FollowInitialPos && tempSFX)
            {
                tempSFX.transform.parent = rescuedChick.transform;
                tempSFX.transform.localPosition = Vector3.up * 12f;
            }
        }



        if (GamePlaySingletonData.b_paukourLevel)
        {
            // Parkour levels also tell oilbucketmain about the removed chick.
            GamePlaySingletonData.oilbucketmain.CaculateDownDumbChicken();
        }
        
        Destroy(rescuedChick.gameObject, tempSkillPowerValue.LastTime);

    }

    /// <summary>
    /// Freezes the scene for LastTime seconds; RecoverFromHourGlass undoes it at the end time or on
    /// death.
    /// </summary>
    public void Apply_Scene_HourGlass()
    {
       
        timer_HourGlass = Time.time + tempSkillPowerValue.LastTime;

        GamePlaySingletonData.FreezeAllScene();
        GamePlaySingletonData.b_GameTimeInFreeze = true;
    }

    /// <summary>
    /// Same placement as the VFX half of SpawnOtherAttribute but with no timed destroy or rotation
    /// reset; with several InitialPos it spawns at each yet returns only the last copy, so the
    /// caller times just that one.
    /// </summary>
    GameObject SpawnOtherAttribute_VFX()
    {
        GameObject VFX_prefab=null;

        if (skilldata.OtherAttribute.InitialPos.Length > 0)
        {
            for (int i = 0; i < skilldata.OtherAttribute.InitialPos.Length; i++)
            {
                // destroy if avaliable:
                if (skilldata.OtherAttribute.InitialPos[i].FindChild(skilldata.OtherAttribute.Other_VFX_Prefab.name + "(Clone)"))
                {
                   Destroy(skilldata.OtherAttribute.InitialPos[i].FindChild(skilldata.OtherAttribute.Other_VFX_Prefab.name + "(Clone)").gameObject);
                }
                // instantiate 
                VFX_prefab = (GameObject)Instantiate(skilldata.OtherAttribute.Other_VFX_Prefab, skilldata.OtherAttribute.InitialPos[i].transform.position, skilldata.OtherAttribute.Other_VFX_Prefab.transform.rotation);

                // add the parent to the instantiated object
                if (skilldata.OtherAttribute.FollowInitialPos)
                {
                    VFX_prefab.transform.parent = skilldata.OtherAttribute.InitialPos[i].transform;
                }

            
            }
        }
        else if (skilldata.OtherAttribute.InitialPos.Length == 0)
        {
            if (skilldata.OtherAttribute.Other_VFX_Prefab)
            {

                if (transform.FindChild(skilldata.OtherAttribute.Other_VFX_Prefab.name + "(Clone)"))
                {
                   Destroy(transform.FindChild(skilldata.OtherAttribute.Other_VFX_Prefab.name + "(Clone)").gameObject);
                }

                VFX_prefab = (GameObject)Instantiate(skilldata.OtherAttribute.Other_VFX_Prefab, transform.position, skilldata.OtherAttribute.Other_VFX_Prefab.transform.rotation);

                if (skilldata.OtherAttribute.FollowInitialPos)
                {
                    VFX_prefab.transform.parent = transform;
                }
                

            }
           
        }
        return VFX_prefab;
    }


    /// <summary>
    /// SFX counterpart of SpawnOtherAttribute_VFX; returns null when there are no positions and no
    /// SFX prefab.
    /// </summary>
    GameObject SpawnOtherAttribute_SFX()
    {
        GameObject SFX_prefab = null;
        if (skilldata.OtherAttribute.InitialPos.Length > 0)
        {
            for (int i = 0; i < skilldata.OtherAttribute.InitialPos.Length; i++)
            {
                // destroy if avaliable:
                if (skilldata.OtherAttribute.InitialPos[i].FindChild(skilldata.OtherAttribute.Other_SFX_Prefab.name + "(Clone)"))
                {
                  Destroy(skilldata.OtherAttribute.InitialPos[i].FindChild(skilldata.OtherAttribute.Other_SFX_Prefab.name + "(Clone)").gameObject);
                }
                // instantiate 
                SFX_prefab = (GameObject)Instantiate(skilldata.OtherAttribute.Other_SFX_Prefab, skilldata.OtherAttribute.InitialPos[i].transform.position, skilldata.OtherAttribute.Other_SFX_Prefab.transform.rotation);

                // add the parent to the instantiated object
                if (skilldata.OtherAttribute.FollowInitialPos)
                {
                    SFX_prefab.transform.parent = skilldata.OtherAttribute.InitialPos[i].transform;
                }

              
            }
        }
        else if (skilldata.OtherAttribute.InitialPos.Length == 0)
        {
           
             if (skilldata.OtherAttribute.Other_SFX_Prefab)
            {
                if (transform.FindChild(skilldata.OtherAttribute.Other_SFX_Prefab.name + "(Clone)"))
                {
                   Destroy(transform.FindChild(skilldata.OtherAttribute.Other_SFX_Prefab.name + "(Clone)").gameObject);
                }




                SFX_prefab = (GameObject)Instantiate(skilldata.OtherAttribute.Other_SFX_Prefab, transform.position, skilldata.OtherAttribute.Other_SFX_Prefab.transform.rotation);

                if (skilldata.OtherAttribute.FollowInitialPos)
                {
                    SFX_prefab.transform.parent = transform;
                }
              
            }
        }
        

        return SFX_prefab;
    }
}
