/*
 * Runs small battles between two armies built from configs registered once in the static
 * constructor, and checks a few game systems directly. The static constructor puts one spell and
 * two soldier types into the shared ConfigsManager.Instance. Army and Field then build the troops
 * and battlefields that every battle test uses. The first test fights a battle, sends its playback
 * through a protobuf round trip and replays it on a fresh field to check that the replay gives the
 * same result. The last two tests check the friends data system and the stone material effect on
 * their own.
 */
using System.Collections.Generic;
using System.IO;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;
using ProtoBuf;
using VALRORIO;
using VALRORIO.Configs;
using VALRORIO.Data;
using VALRORIO.Ralrorex;
using UnityEngine;
using view;
using Xunit;

/// <summary>
/// The EngineLoop collection keeps these tests from running in parallel with other classes in that
/// collection, which matters because the static constructor writes the shared
/// ConfigsManager.Instance.
/// </summary>
[Collection("EngineLoop")]
public class BattleTests
{
	/// <summary>
	/// Warrior type ids: they key the warrior dictionary and are passed to WarriorInfo.Create.
	/// </summary>
	const int Strong = 11200001;
	const int Weak = 11200002;
	const int Strike = 500;

	// Two soldiers that walk to the enemy and hit the one in front of them with one spell.
	static BattleTests()
	{
		var strike = new SpellConfigProto(Strike) { attackRate = 1 };
		strike.spellBase.triggerType = SpellConfig.TriggerType.attackToLaunch;
		strike.spellBase.executeType = SpellConfig.SpellExecuteType.trace;
		strike.spellBase.targetPosition = SpellConfig.TargetPosition.front;
		strike.spellBase.AffectWidth = 1;
		strike.spellBase.AffectHeight = 1;
		strike.spellBase.coolDownTime = 1;
		strike.spellBase.attackTimes = new[] { new SpellConfig.AttackTime(0.3f, 0.6f) };
		strike.Effects = new[] { new EffectConfigProto { type = EffectConfig.Modifier.damage } };
		// Strong beats Weak on both factors, 30 attack and 300 hp against 20 and 250, so it should
		// win from either side.
		var warriors = new Dictionary<int, WarriorConfig[]>
		{
			{ Strong, new[] { Soldier(Strong, 30, 300) } },
			{ Weak, new[] { Soldier(Weak, 20, 250) } },
		};
		ConfigsManager.Instance.Initiate(1, warriors, new Dictionary<int, SpellConfigProto> { { Strike, strike } },
			null, null, null, null, null, null, null, null, null, null, null, null, null, null, new Ability[0][], null, null);
	}

	static WarriorConfig Soldier(int type, float attack, float hp)
	{
		return new WarriorConfig { type = type, category = WarriorCategory.Soldier, gridWidth = 1, gridHeight = 1, moveSpeed = 2,
			attackFactor0 = attack, hpFactor0 = hp, abilities = new Ability[0], spellsInfo = new[] { Strike, 0 } };
	}

	static ArmyInfo Army(int type)
	{
		var army = new ArmyInfo();
		// Each warrior goes on grid (i, i), giving cells (0,0), (1,1) and (2,2), so no two share a
		// cell.
		for (int i = 0; i < 3; i++)
		{
			WarriorInfo warrior = WarriorInfo.Create(type, 0, 0);
			warrior.leftGrid = i;
			warrior.topGrid = i;
			army.AddWarrior(warrior);
		}
		return army;
	}

	static BattleManager Field()
	{
		// The fight and its replay both build the field with these same arguments, so their frame
		// counts can be compared.
		return new BattleManager(1, 5, 8, 2, 20, 0, 0);
	}

	[Fact]
	public void BattleRunsToItsEnd_AndItsPlaybackDataReplaysTheSameResult()
	{
		BattleManager battle = Field();
		BattleResult result = battle.FightToEnd(Army(Strong), Army(Weak), BattleMode.PVP);
		Assert.True(battle.IsFinished);
		Assert.True(result.IsLeftWin);
		Assert.Equal(3, result.RightDeadWarriors.Count);

		PlaybackData data;
		using (var stream = new MemoryStream())
		{
			Serializer.Serialize(stream, PlaybackUtils.Encode(result.Playback));
			// The stream must be rewound after writing, or Deserialize would start reading at its
			// end.
			stream.Position = 0;
			data = Serializer.Deserialize<PlaybackData>(stream);
		}
		BattleManager replay = Field();
		BattleResult replayed = replay.ReplayToEnd(PlaybackUtils.Decode(data));
		Assert.Equal(result.IsLeftWin, replayed.IsLeftWin);
		// Equal frame counts show the replay ran step for step with the fight, not just to the
		// same winner.
		Assert.Equal(battle.FrameCount, replay.FrameCount);
		Assert.Equal(result.LeftDeadWarriors.Count, replayed.LeftDeadWarriors.Count);
		Assert.Equal(result.RightDeadWarriors.Count, replayed.RightDeadWarriors.Count);
	}

	[Fact]
	public void TheStrongerArmyWinsFromTheRightSideToo()
	{
		BattleResult result = Field().FightToEnd(Army(Weak), Army(Strong), BattleMode.PVP);
		Assert.False(result.IsLeftWin);
		Assert.Equal(3, result.LeftDeadWarriors.Count);
		// The winners may lose some warriors, but not all three.
		Assert.True(result.RightDeadWarriors.Count < 3);
	}

	[Fact]
	public void FriendsSystemHoldsTheGiftStateThatTheResponseSent()
	{
		var friends = new DataSysFriends(DataSysType.Friends);
		friends.Friends.Add(7, new FriendInfo { User = new PBViewUserSimple { id = 7 } });

		friends.UpdateFriendRelation(new PBViewFriendRelation { friendId = 7, alreadySend = true });
		// Friend 8 is not in the dictionary, so this update must not add an entry for it.
		friends.UpdateFriendRelation(new PBViewFriendRelation { friendId = 8, alreadySend = true });

		Assert.True(friends.GetFriendInfo(7).HasSendGift);
		Assert.False(friends.Friends.ContainsKey(8));
	}

	[Fact]
	public void StoneLookIsDoneOnceItsFlagIsOff_AndGivesTheColourBack()
	{
		var material = new Material(Shader.Find("Diffuse"));
		material.color = Color.red;
		var stone = new StoneSpecialEffect(material);

		stone.FlagOn();
		// Update returns false while the stone look is on and true once FlagOff has ended it, by
		// which point the red colour is back.
		Assert.False(stone.Update());
		Assert.NotEqual(Color.red, material.color);

		stone.FlagOff();
		Assert.True(stone.Update());
		Assert.Equal(Color.red, material.color);
	}
}
