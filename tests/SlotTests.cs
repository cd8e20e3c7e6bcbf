using System.Linq;
using evvilor;
using evvilor.Properties;
using Xunit;

/// <summary>
/// The rule list's slot work on the all-days profile, as limit_setting.xaml.cs calls it.
/// </summary>
public class SlotTests
{
    private readonly Settings[] slots = new Settings[Constants.Maxlimit];

    public SlotTests()
    {
        for (int index = 0; index < slots.Length; index++)
        {
            slots[index] = new Settings();
        }
        AppSettings.appSettings[7] = slots;
        AppEnvironment.Token = 7;
    }

    [Fact]
    public void GetFreeIndexGivesTheFirstFreeSlotAndNoneWhenTheProfileIsFull()
    {
        slots[0].Limitsettingr.Objctl = 1;
        slots[2].Limitsettingr.Objctl = 2;
        Assert.Equal(1UL, Settings_Operation.GetFreeIndex());

        foreach (Settings slot in slots)
        {
            slot.Limitsettingr.Objctl = 3;
        }
        Assert.Equal(0xFFFFFFFFUL, Settings_Operation.GetFreeIndex());
    }

    [Fact]
    public void SortMovesTheRulesToTheFrontInTheirOrderAndTheFreeSlotsAfterThem()
    {
        slots[1].Limitsettingr.Objctl = 1;
        slots[1].Limitsettingr.Alltimerl = 10;
        slots[3].Limitsettingr.Alltimerl = 99;
        slots[4].Limitsettingr.Objctl = 2;
        slots[4].Limitsettingr.Alltimerl = 20;

        Settings_Operation.Sort();

        Assert.Equal(new ulong[] { 1, 2, 0, 0 }, slots.Take(4).Select(slot => slot.Limitsettingr.Objctl));
        Assert.Equal(new ulong[] { 10, 20, 99 }, slots.Where(slot => slot.Limitsettingr.Alltimerl != 0).Select(slot => slot.Limitsettingr.Alltimerl));
        Assert.Equal(2UL, Settings_Operation.GetFreeIndex());
    }

    [Fact]
    public void SetListViewDataGivesNoRowForAFreeSlotAndTheColumnsOfEachKindOfRule()
    {
        Assert.Null(Settings_Operation.SetListViewData(0)[0]);

        slots[0].Limitsettingr.Objctl = 1;
        slots[0].Limitsettingr.Kindl = 2;
        slots[0].Limitsettingr.Alltimerl = 30;
        Assert.Equal(new[] { Resources.Computer_Button, Resources.Timer_Button, "30" + Resources.min }, Settings_Operation.SetListViewData(0));

        slots[1].Limitsettingr.Objctl = 4;
        slots[1].Limitsettingr.Kindl = 1;
        slots[1].Limitsettingr.Tzbml = (1UL << 9) | (1UL << 10);
        Assert.Equal(new[] { Resources.Internet_Button, Resources.TimeZone_Button, "9,10" + Resources.hour }, Settings_Operation.SetListViewData(1));
    }

    [Fact]
    public void ClearStartsTheWizardOnAnEmptyRule()
    {
        Settings_Wizard.Limitsettingr = new Settings.Limitsettingt { Validb = true, Objctl = 2, Kindl = 1, Tzbml = 5, Statusl = 3, Appnames = "x" };

        Settings_Wizard.Clear();

        Settings.Limitsettingt rule = Settings_Wizard.Limitsettingr;
        Assert.Equal(false, rule.Validb);
        Assert.Equal(new ulong[] { 0, 0, 0, 0 }, new[] { rule.Objctl, rule.Kindl, rule.Tzbml, rule.Statusl });
        Assert.Equal(1UL, rule.Alartl);
        Assert.Equal("", rule.Appnames);
        Assert.Equal(new ulong[24], rule.Tzbm1l);
    }
}
