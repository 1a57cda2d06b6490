/*
 * Checks CostsManager against cleared PlayerPrefs: price and video lookups by car name, the fixed
 * list of unlock slots, video counts and cash deduction.
 */
using Xunit;

public class CostsManagerTests : Clean
{
    [Fact]
    public void PriceLookupGivesMinusOneForAnUnknownName()
    {
        Assert.Equal(5000, CostsManager.GetVehiclesCost("Car3"));
        Assert.Equal(-1, CostsManager.GetVehiclesCost("Car6"));
        Assert.Equal(-1, CostsManager.GetVideoCount("Car6"));
    }

    [Fact]
    public void UnlockTakesTheFirstFreeSlotAndCar1IsAlwaysUnlocked()
    {
        Assert.True(CostsManager.IsVUnLocked("Car1"));
        Assert.False(CostsManager.IsVUnLocked("Car3"));
        CostsManager.UnLockVehicle("Car3");
        CostsManager.UnLockVehicle("Car2");
        // A second unlock of Car3 takes no new slot, so the third slot stays empty.
        CostsManager.UnLockVehicle("Car3");
        var slots = CostsManager.GetVlocks();
        Assert.Equal(50, slots.Length);
        Assert.Equal(new[] { "Car3", "Car2", "" }, slots[..3]);
        Assert.True(CostsManager.IsVUnLocked("Car3"));
    }

    [Fact]
    public void VideoCountsAreSeededOnFirstUseThenLowered()
    {
        CostsManager.DecVideoCount("Car4");
        CostsManager.DecVideoCount("Car4");
        // Car4 reads 6 after two lowerings, while Car3, never lowered, reads its first-use value
        // of 5.
        Assert.Equal(6, CostsManager.GetVideoCount("Car4"));
        Assert.Equal(5, CostsManager.GetVideoCount("Car3"));
    }

    [Fact]
    public void DeductTakesEqualCashAndLeavesTooLittleAlone()
    {
        CostsManager.AddCash(2500);
        CostsManager.DeductCash(2500);
        Assert.Equal(0, CostsManager.GetAvaliableCash());
        CostsManager.AddCash(100);
        // Deducting more than the balance changes nothing, so 100 stays.
        CostsManager.DeductCash(2500);
        Assert.Equal(100, CostsManager.GetAvaliableCash());
    }
}
