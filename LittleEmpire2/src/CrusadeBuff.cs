/*
 * Skill-item extra whose click highlights the owning skillItem and then invokes the optional
 * OnClick callback with it.
 */
using System;

public class CrusadeBuff : ISkillItemExtra {
    public Action<SkillItem> OnClick;

    public override void ExtraInit(SkillItemData data) {
    }

    public override void HandleClick(SkillItemData data) {
        skillItem.SetHighlight(true);
        if (OnClick != null) {
            OnClick(skillItem);
        }
    }

    public override void HandleRepeatClick(SkillItemData data) {
    }
}
