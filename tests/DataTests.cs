/*
 * Checks the aspect-ratio bands and save-then-load round trips of audio settings, player
 * statistics, the reward sequence and a character purchase. Each test writes into the fresh
 * persistent data folder that SceneTest gives it, so loads before a save find nothing. Only the
 * aspect test builds the scene, because it needs the main camera.
 */
using System.Linq;
using Gambling;
using UnityEngine;
using Xunit;

public class DataTests : SceneTest
{
    /// <summary>
    /// Rows sit on either side of band edges: 1.91 is 18x9 while 1.9 is 16x9, and 1.776 is 16x9
    /// while 1.775 is 71x40. A value below every listed band, such as 1.2, falls back to 16x9.
    /// </summary>
    [Theory]
    [InlineData(1.91f, DeviceAspectRatio.ratio_18x9)]
    [InlineData(1.9f, DeviceAspectRatio.ratio_16x9)]
    [InlineData(1.776f, DeviceAspectRatio.ratio_16x9)]
    [InlineData(1.775f, DeviceAspectRatio.ratio_71x40)]
    [InlineData(1.45f, DeviceAspectRatio.ratio_3x2)]
    [InlineData(1.24f, DeviceAspectRatio.ratio_5x4)]
    [InlineData(1.2f, DeviceAspectRatio.ratio_16x9)]
    public void AspectFallsInItsBand(float aspect, DeviceAspectRatio band)
    {
        Build();
        Camera.main.aspect = aspect;
        Assert.Equal(band, AspectRatio.GetAspectRatio());
    }

    [Fact]
    public void AudioSettingsComeBackFromTheFile()
    {
        // Music on and sound effects off differ, so a load that swapped or defaulted either flag
        // fails the test.
        AudioSerializableData.Save(new AudioSerializableData { isMusicEbabled = true, isSfxEnabled = false });
        AudioSerializableData loaded = AudioSerializableData.Load();
        Assert.True(loaded.isMusicEbabled);
        Assert.False(loaded.isSfxEnabled);
    }

    [Fact]
    public void PlayerStatisticsComeBackOnceSaved()
    {
        // Null here depends on the empty per-test folder.
        Assert.Null(PlayerStatistics.GetData());
        PlayerStatistics.Save(new StatisticsSerializableData());
        Assert.NotNull(PlayerStatistics.GetData());
    }

    [Fact]
    public void RewardSequenceRoundTripsThroughItsFile()
    {
        GambleBasicSequence sequence = GambleBasicSequence.Create();
        // A fresh sequence has ten slots: 5 duplicates, 4 coins and 1 new chicken.
        Assert.Equal(new[] { 5, 4, 1 }, new[] { CommonResultType.Duplicate, CommonResultType.Coins, CommonResultType.NewChicken }
            .Select(type => sequence.basicResults.Count(r => r.resultType == type)));
        // Slot 9 is the last of the ten; marking it shows that checked flags survive the file, not
        // only the result types.
        sequence.basicResults[9].isChecked = true;
        GambleBasicSequence.Save(sequence);
        GambleBasicSequence loaded = GambleBasicSequence.Load();
        Assert.Equal(sequence.basicResults.Select(r => (r.resultType, r.isChecked)), loaded.basicResults.Select(r => (r.resultType, r.isChecked)));
    }

    [Fact]
    public void RewardSequenceIsRenewedOnlyWhenEverySlotIsChecked()
    {
        GambleBasicSequence sequence = GambleBasicSequence.Create();
        // With 9 of 10 checked, Initialize keeps the sequence. Once the tenth is checked, it
        // renews all 10 slots as unchecked.
        sequence.basicResults.Skip(1).ToList().ForEach(r => r.isChecked = true);
        sequence.Initialize();
        Assert.Equal(9, sequence.basicResults.Count(r => r.isChecked));
        sequence.basicResults[0].isChecked = true;
        sequence.Initialize();
        Assert.Equal(10, sequence.basicResults.Count(r => !r.isChecked));
    }

    [Fact]
    public void CharacterItemWeighsItsRarityAndSavesItsPurchase()
    {
        // Regular, rare and epic weigh 15, 4 and 1.
        Assert.Equal(new[] { 15f, 4f, 1f }, new[] { ChickenRarityType.Regular, ChickenRarityType.Rare, ChickenRarityType.Epic }
            .Select(rarity => new CharacterItem(default, false, rarity, "hen").probability));
        Assert.Null(CharacterSerializableData.Load("hen"));
        // The purchase is stored under the character name, so loading "hen" finds it.
        new CharacterItem(default, false, ChickenRarityType.Epic, "hen").SavePurchasing();
        Assert.True(CharacterSerializableData.Load("hen")._isPurchased);
    }
}
