/*
 * Holds one skill's settings for the Inspector: its type, trigger condition and core effect, plus
 * bullet, explosion and other attribute groups.
 */
#pragma warning disable 0219
using UnityEngine;

public class SkillBaseData : MonoBehaviour  {

    public SkillEnumName Select_SkillEnumName;  //天赋的类型
    public TriggerConditions TriggerCondition;  //触发天赋的条件

    public SkillCoreEffect skillCoreEffect;  //天赋核心改变属性

    /// <summary>
    /// These public strings show up as dividers between the groups in the Inspector.
    /// </summary>
    public string ____________________Bullet = "----------------- Bullet -----------------";
    public BulletAttri BulletAttrbute;  //子弹属性类型

    public string ____________________Explore = "----------------- Explore -----------------";
    public ExplorationAttri ExploreAttribute; //爆炸属性类型

    public string ____________________Other = "---------------- Other ----------------------";
    public OtherAttri OtherAttribute;  //其他属性类型

}
