/*
 * A roulette item that takes a staked item from the player's backpack and gambles it.
 * Double-clicking opens a target cursor. RouletteTarget then checks that the player has not moved
 * and that the chosen item is in their backpack, and turns the item's kind into a chance factor.
 * Gamble uses that factor to pick one of three outcomes: a random artifact, a random lesser prize,
 * or a loss that may hurt or kill the player. Win and Loose deliver the prize or punishment and
 * delete the staked item, except for bank checks, which only lose a million gold per spin.
 */
using System;
using Server;
using Server.Targeting;
using Server.Items;
using Server.Network;
using Server.Misc;
using Server.Mobiles;

namespace Server.Items
{
	public class artyroulette : Item
	{
		public override string DefaultName
		{
			get { return "Artifact Roulette"; }
		}

		[Constructable]
		public artyroulette() : base(0x1B72)
		{
			Hue = 0x33;
		}

		public override void OnDoubleClick( Mobile from )
		{
			// InRange(this, 1) requires the player to be on the same tile or an adjacent one;
			// otherwise no cursor is opened.
			if ( !from.InRange( this, 1 ) )
			{
				from.SendMessage( "This is too far away" );
				return;
			}
			else
			{
				from.SendMessage( 0x39, "Select an artifact or token to give up for a gamble!  Your reward can be anything from a greater artifact, or a trip to the world of the undead..." );
				// Each double-click sets a new RouletteTarget, which records where the player
				// stood at that moment.
				from.Target = new RouletteTarget( from );
			}
		}


		/// <summary>
		/// The base arguments give a targeting range of 12 tiles with ground targeting disabled, so
		/// only objects can be picked.
		/// </summary>
		private class RouletteTarget : Target
		{
			/// <summary>
			/// The player's location when the cursor opened, compared against their current
			/// location in OnTarget.
			/// </summary>
			private Point3D m_position;

			public RouletteTarget( Mobile mob ) : base ( 12, false, TargetFlags.None )
			{
				m_position = mob.Location;
			}
			
			protected override void OnTarget( Mobile from, object o )
			{
				// Moving even one tile between double-clicking and choosing an item rejects the
				// selection, and nothing is staked.
				if ( m_position != from.Location )
				{
					from.SendMessage("You cannot move away from the roulette while using it.");
					return;
				}
				else
				{
					if ( o is Item )
					{
						Item gamblearty = (Item)o;
						
						// The item must be inside the player's own backpack, so items lying on the
						// ground or worn by the player are refused.
						if ( !gamblearty.IsChildOf( from.Backpack ) )
						{
							from.SendMessage( "The item must be in your backpack" );
							return;
						}
						else
						{
							
							// The exact runtime type is used by every artifact-list comparison
							// below, so only an item of exactly a listed type matches.
							Type gambletype = gamblearty.GetType();
							
							// ev is the chance factor passed to Gamble, and 0 means the item has
							// not been recognised yet. A larger factor makes both winning outcomes
							// less likely.
							int ev = 0;
							
							if ( ( gamblearty is PowerScroll) )
							{
								PowerScroll pow;
								pow = (PowerScroll)gamblearty;
								
								
								// Higher scrolls get smaller factors and so better odds. For
								// example, a 120 scroll gets 40, while a 110 scroll fails the >110
								// test and gets 80.
								if(pow.Value > 115) { ev = 40; }
								else if(pow.Value > 110) { ev = 70; }
								else if(pow.Value > 105) { ev = 80; }
								else { ev = 200; }
								Gamble(from, gamblearty, ev);	
								return;
							}
							
							if ( ( gamblearty is StatCapScroll) )
							{
								StatCapScroll stat;
								stat = (StatCapScroll)gamblearty;
								
								// The bands are exclusive from the top, so a value of exactly 250
								// falls into the >245 band and gets 15.
								if(stat.Value > 250) { ev = 5;  }
								else if(stat.Value > 245) { ev = 15; }
								else if(stat.Value > 240) { ev = 25; }
								else if(stat.Value > 230) { ev = 40; }
								else { ev = 100; }
								Gamble(from, gamblearty, ev);	
								return;
							}
							
							if ( ( gamblearty is BankCheck ) )
							{
							    BankCheck check;
							    check = (BankCheck)gamblearty;
							    // Only checks worth at least 1,000,000 can be staked, and each
							    // spin stakes exactly 1,000,000 of the check's value.
							    if((check.Worth) >= 1000000)
							    {
							        // The stake is taken off before the spin, and dontdelete is
							        // true, so Win and Loose leave the check in place. A 2,500,000
							        // check stays at 1,500,000 whatever the outcome.
							        check.Worth = (check.Worth) - 1000000;
							        Gamble(from, gamblearty, 15, true);
							        // A check of exactly 1,000,000 drops to 0 and is removed only
							        // after the spin has finished.
							        if(check.Worth == 0){ check.Delete(); }
							    }
							    else{from.SendMessage("You may only gamble checks larger then 1,000,000!"); }
							    return;
							}
							// Higher token tiers get smaller factors, so a platinum token at 2 has
							// much better odds than a bronze token at 20.
							if ( ( gamblearty is BronzeToken) )
							{
								ev = 20;
							}
							else if ( ( gamblearty is SilverToken) )
							{
								ev = 15;
							}
							else if ( ( gamblearty is GoldToken) )
							{
								ev = 10;
							}
							else if ( ( gamblearty is PlatinumToken) )
							{
								ev = 2;
							}
							if (ev > 0)
							{
								Gamble(from, gamblearty , ev);
								gamblearty.Delete();
								return;
							}
							// Each artifact list is checked by creating a temporary instance of
							// every type, comparing its type with the staked item's type, and
							// deleting the instance. The lists are tried in order, and the first
							// match sets ev so the following check stops the search.
							for (int i = 0; i < TreasuresOfFelucca.m_LesserArtifacts.Length; i++)
							{
								Item arty = (Item)Activator.CreateInstance( TreasuresOfFelucca.m_LesserArtifacts[ i ] );
								
								if ( gambletype == arty.GetType() )
								{
									ev = 10;
									arty.Delete();
									break;
								}
								else
								{
									arty.Delete();
								}
							}
							if (ev > 0)
							{
								Gamble(from, gamblearty, ev);
								return;
							}
							// Greater Felucca artifacts get a factor of 2, which gives an even
							// chance of winning an artifact outright.
							for (int i = 0; i < TreasuresOfFelucca.m_GreaterArtifacts.Length; i++)
							{
								Item arty = (Item)Activator.CreateInstance( TreasuresOfFelucca.m_GreaterArtifacts[ i ] );
								
								if ( gambletype == arty.GetType() )
								{
									ev = 2;
									arty.Delete();
									break;
								}
								else
								{
									arty.Delete();
								}
							}
							if (ev > 0)
							{
								Gamble(from, gamblearty, ev);
								return;
							}
							// Paragon artifacts are matched with an as-cast rather than a direct
							// cast, but they are compared and cleaned up the same way.
							for ( int i = 0; i < Paragon.Artifacts.Length; i++ )
							{
								Item arty = Activator.CreateInstance( Paragon.Artifacts[ i ] ) as Item;
								if ( gambletype == arty.GetType() )
								{
									ev = 25;
									arty.Delete();
									break;
								}
								else
								{
									arty.Delete();
								}
							}
							if (ev > 0)
							{
								Gamble(from, gamblearty, ev);
								return;
							}
							
							for ( int i = 0; i < MlMartys.m_mlmartys.Length; i++ )
							{
								Item arty = Activator.CreateInstance( MlMartys.m_mlmartys[ i ] ) as Item;
								if ( gambletype == arty.GetType() )
								{
									ev = 20;
									arty.Delete();
									break;
								}
								else
								{
									arty.Delete();
								}
							}
							if (ev > 0)
							{
								Gamble(from, gamblearty, ev);
								return;
							}
							for ( int i = 0; i < Leviathan.Artifacts.Length; i++ )
							{
								Item arty = Activator.CreateInstance( Leviathan.m_LeviathanArtifacts[ i ] ) as Item;

								if ( gambletype == arty.GetType() )
								{
									ev = 10;
									arty.Delete();
									break;
								}
								else
								{
									arty.Delete();
								}
							}
							if (ev > 0)
							{
								Gamble(from, gamblearty, ev);
								return;
							}
							
							// At 65, lesser Tokuno artifacts get the worst odds among the artifact
							// lists: 1 in 65 for an artifact and 10 in 46 for a lesser prize.
							for (int i = 0; i < TreasuresOfTokuno.m_LesserArtifacts.Length; i++)
							{
								Item arty = (Item)Activator.CreateInstance( TreasuresOfTokuno.m_LesserArtifacts[ i ] );
								
								if ( gambletype == arty.GetType() )
								{
									ev = 65;
									arty.Delete();
									break;
								}
								else
								{
									arty.Delete();
								}
							}
							if (ev > 0)
							{
								Gamble(from, gamblearty, ev);
								return;
							}
							for (int i = 0; i < TreasuresOfTokuno.GreaterArtifacts.Length; i++)
							{
								Item arty = (Item)Activator.CreateInstance( TreasuresOfTokuno.GreaterArtifacts[ i ] );
								
								if ( gambletype == arty.GetType() )
								{
									ev = 15;
									arty.Delete();
									break;
								}
								else
								{
									arty.Delete();
								}
							}
							if (ev > 0)
							{
								Gamble(from, gamblearty, ev);
								return;
							}
							for ( int i = 0; i < DemonKnight.ArtifactRarity11.Length; i++ )
							{
								Item arty = Activator.CreateInstance( DemonKnight.ArtifactRarity11[ i ] ) as Item;
								if ( gambletype == arty.GetType() )
								{
									ev = 2;
									arty.Delete();
									break;
								}
								else
								{
									arty.Delete();
								}
							}
							if (ev > 0)
							{
								Gamble(from, gamblearty, ev);
								return;
							}
							for ( int i = 0; i < OSI10Anniversary.artifacts.Length; i++ )
							{
								Item arty = Activator.CreateInstance( OSI10Anniversary.artifacts[ i ] ) as Item;
								if ( gambletype == arty.GetType() )
								{
									ev = 8;
									arty.Delete();
									break;
								}
								else
								{
									arty.Delete();
								}
							}
							if (ev > 0)
							{
								Gamble(from, gamblearty, ev);
								return;
							}
							// Reached only when no category matched, so nothing is taken from the
							// player.
							from.SendMessage("The roulette cannot not accept this item, please try another item.");
							return;
						}
					}
					else
					{
						// Mobiles, land and other non-item targets end here without any gamble.
						from.SendMessage("You may only select items!");
					}
				}
			}
			protected override void OnTargetFinish( Mobile from )
			{
			}
			
			/// <summary>
			/// Plays the losing sound and announces the loss over the player's head. It then
			/// deletes the staked item unless dontdelete is set, and finally rolls for a penalty.
			/// </summary>
			private void Loose( Mobile from, Item arty, bool dontdelete)
			{
				if (from == null)
					return;
				if (arty == null)
					return;
				
				Effects.PlaySound( from.Location, from.Map, 0x1DF );
				
				String searchText= System.String.Concat(from.Name, " has lost! " );
				from.PublicOverheadMessage(MessageType.Regular, 0x25, false, searchText);
				if(dontdelete != true)
				{
					arty.Delete();
				}

				// Random(20) gives 0 through 19. Value 2 kills the player, 4 and 6 deal 60 to 109
				// damage, and 8 applies lethal poison. The other 16 values do nothing, so the
				// chance of a penalty is 4 in 20.
				switch (Utility.Random( 20 ))
				{
					default:
						break;
					case 2:
					from.Kill();
					break;
					case 4:
					from.BoltEffect( 0 );
					// The player is both source and target. The five type percentages put all the
					// damage into the last type (energy), while the next case splits it evenly at
					// 20 each.
					AOS.Damage(from, from, 60 + Utility.Random(50), 0, 0, 0, 0, 100);
					break;
					case 6:
					AOS.Damage(from, from, 60 + Utility.Random(50), 20, 20, 20, 20, 20);
					break;
					case 3:
					case 5:
					case 7:
					break;
					case 8:
					from.Poison = Poison.Lethal;
					break;
				}
			}
			/// <summary>
			/// Gives the prize before deleting the staked item. The prize goes to the backpack, or
			/// to the bank box when there is no backpack or TryDropItem fails.
			/// </summary>
			private void Win( Mobile from, Item artytowin, Item gamblearty, bool dontdelete)
			{
				if (from == null)
					return;
				if (artytowin == null)
					return;
					
				if (gamblearty == null)
					return;
				
				Effects.PlaySound( from.Location, from.Map, 0x1F7 );
				Effects.SendTargetParticles( from, 0x375A, 35, 90, 0x00, 0x00, 9502, (EffectLayer)255, 0x100 );

				Container pack = from.Backpack;
				if (pack == null || !pack.TryDropItem( from, artytowin, false ) )
				{
					from.BankBox.DropItem( artytowin );
					from.SendMessage( "As your backpack is full, your prize was sent to your bank box." );
				}
				
				// Reads artytowin.Name, which Gamble sets on most of the lesser prizes before
				// calling Win.
				String searchText = String.Concat(from.Name, " has won ", artytowin.Name, "!");
				from.PublicOverheadMessage(MessageType.Regular, 0x5C, false, searchText);
				if(dontdelete != true)
				{
					gamblearty.Delete();
				}
			}
			
			/// <summary>
			/// Chooses among three outcomes in sequence: first a roll for an artifact, then, if
			/// that fails, a roll for a lesser prize, and otherwise Loose.
			/// </summary>
			private void Gamble( Mobile from, Item item, int chancefactor, bool dontdelete )
			{
				if (from == null)
					return;
				if (item == null)
					return;
				
				
				// chancefactor/3 is one fixed value within 0 to chancefactor-1, so this matches
				// with probability 1 in chancefactor. For a factor of 40 the value is 13, a 1 in
				// 40 chance; for a factor of 2 it is 0, a 1 in 2 chance.
				if(((chancefactor) / 3) == Utility.Random((chancefactor)))
				{
				    Item newitem;
				    // The won artifact comes from the lesser Felucca list 15% of the time and from
				    // the greater list otherwise.
				    if(0.15 > Utility.RandomDouble())
				    {
					    newitem = (Item)Activator.CreateInstance( TreasuresOfFelucca.m_LesserArtifacts[ Utility.Random( TreasuresOfFelucca.m_LesserArtifacts.Length ) ] );
					}
					else
					{
					    newitem = (Item)Activator.CreateInstance( TreasuresOfFelucca.m_GreaterArtifacts[ Utility.Random( TreasuresOfFelucca.m_GreaterArtifacts.Length ) ] );
					}
					Win( from, newitem, item, dontdelete );
				}
				else if(10 > Utility.Random((((chancefactor) / 2) + 14)))
				{
					// This branch is taken when 10 > Random(chancefactor/2 + 14). For a factor of
					// 40 that is 10 chances in 34, and for a factor of 2 it is 10 in 15.
					Item newitem = null;
					
					// The inner roll gives an upper bound of 1 to 14, and the outer roll picks
					// below it, so low cases are far more common. Case 13 needs both rolls at
					// their top value, a chance of 1 in 196.
					int itemnumber = Utility.Random(Utility.Random(14) + 1);
					
					switch ( itemnumber )
					{
						// The rarest case is a jackpot bank check of 5,000,000 or 3,000,000,
						// chosen with equal odds.
						case 13:
						int jackpot = Utility.Random(2);
						switch ( jackpot )
						{
							case 0:
							{
								newitem = new BankCheck(5000000);
								newitem.Name = "the 5 mil Jackpot";
								break;
							}
							case 1:
							{
								newitem = new BankCheck(3000000);
								newitem.Name = "the 3 mil Jackpot";
								break;
							}
						}
						break;
						case 12:
							int num2 = Utility.Random( 4 );
						switch ( num2 )
						{
							case 0:
							{
								newitem = new RunicSewingKit(CraftResource.BarbedLeather);
								newitem.Name = "Barbed Runic Sewing Kit";
								break;
							}
							case 1:
							{
								newitem = new RunicHammer(CraftResource.Agapite);
								newitem.Name = "Agapite Runic Hammer";
								break;
							}
							case 2:
							{
								newitem = new RunicSaw(CraftResource.Bloodwood);
								newitem.Name = "Bloodwood Runic Saw";
								break;
							}
							case 3:
							{
								newitem = new RunicFletchingKit(CraftResource.Bloodwood);
								newitem.Name = "Bloodwood Runic Fletchin Kit";
								break;
							}
						}
						break;
						case 11:
						newitem = new BankCheck(1000000);
						newitem.Name = "the 1 mil Jackpot";
						break;
						case 10:
							int num = Utility.Random( 4 );
						switch ( num )
						{
							case 0:
							{
								newitem = new ClothingBlessDeed();
								newitem.Name = "Clothing Bless Deed";
								break;
							}
							case 1:
							{
								newitem = new PetBondingDeed();
								newitem.Name = "a Pet Bonding Deed";
								break;
							}
							case 2:
							{
								newitem = new FabledFishingNet();
								newitem.Name = "Fabled Fishing Net";
								break;
							}
							case 3:
							{
								newitem = new BagOfUncommonMPResources(Utility.Random(5,6));
								newitem.Name = "a Bag of Uncommon Masterpiece Resources";
								break;
							}
						}
						break;
						case 9:
						int num1 = Utility.Random( 5 );
						switch ( num1 )
						{
							case 0:
							{
								newitem = new BagOfRareGems(Utility.Random(5,8));
								newitem.Name = "a Bag of rare gemstones";
								break;
							}
							case 1:
							{
								newitem = new BagOfBoards(Utility.Random(2,4));
								newitem.Name = "a Bag of colored boards";
								break;
							}
							case 2:
							{
								newitem = new BagOfRareGems(Utility.Random(6,10));
								newitem.Name = "a Bag of rare gemstones";
								break;
							}
							case 3:
							{
								newitem = new BagOfBoards(Utility.Random(3,5));
								newitem.Name = "a Bag of colored boards";
								break;
							}
							case 4:
							{
								newitem = new BagOfUncommonMPResources(Utility.Random(2,4));
								newitem.Name = "a Bag of Uncommon Masterpiece Resources";
								break;
							}
						}
						break;
						case 8:
							int num3 = Utility.Random( 4 );
						switch ( num3 )
						{
							case 0:
							{
								newitem = new RunicSewingKit(CraftResource.HornedLeather);
								newitem.Name = "Horned Runic Sewing Kit";
								break;
							}
							case 1:
							{
								newitem = new RunicHammer(CraftResource.ShadowIron);
								newitem.Name = "Shadow Iron Runic Hammer";
								break;
							}
							case 2:
							{
								newitem = new RunicSaw(CraftResource.Oakwood);
								newitem.Name = "Oak Runic Saw";
								break;
							}
							case 3:
							{
								newitem = new RunicFletchingKit(CraftResource.Oakwood);
								newitem.Name = "Oak Runic Fletching Kit";
								break;
							}
						}
						break;
						case 7:
						newitem = new BagOfCommonMPResources(Utility.Random(4,7));
						newitem.Name = "a Bag of Common Masterpiece Resources";
						break;
						case 6:
						newitem = new PowderOfTemperament(Utility.Random(1,3)*5);
						newitem.Name = "Powder of Fortification";
						break;
						case 5:
							int num4 = Utility.Random( 7 );
						switch ( num4 )
						{
							case 0:
							{
								newitem = new PetParrotStatue();
								newitem.Name = "a Pet Parrot Statue";
								break;
							}
							case 1:
							{
								// Half of the parrot sub-cases pass a value picked from this list,
								// and the rest use the constructor with no arguments.
								newitem = new PetParrotStatue(Utility.RandomList(3, 23, 38, 43, 53, 68, 88, 0x29B));
								newitem.Name = "a Pet Parrot Statue";
								break;
							}
							case 2:
							{
								newitem = new PetParrotStatue();
								newitem.Name = "a Pet Parrot Statue";
								break;
							}
							case 3:
							{
								newitem = new PetParrotStatue();
								newitem.Name = "a Pet Parrot Statue";
								break;
							}
							case 4:
							{
								newitem = new PetParrotStatue(Utility.RandomList(3, 23, 38, 43, 53, 68, 88, 0x29B));
								newitem.Name = "a Pet Parrot Statue";
								break;
							}
							case 5:
							{
								newitem = new PetParrotStatue(Utility.RandomList(3, 23, 38, 43, 53, 68, 88, 0x29B));
								newitem.Name = "a Pet Parrot Statue";
								break;
							}
							case 6:
							{
								newitem = new PetParrotStatue();
								newitem.Name = "a Pet Parrot Statue";
								break;
							}
						}
						break;
						case 4:
							int num5 = Utility.Random( 4 );
						switch ( num5 )
						{
							case 0:
							{
								newitem = new BagOfNecroReagents(200*Utility.Random(1,5));
								newitem.Name = "a Bag of Necromancer Reagents";
								break;
							}
							case 1:
							{
								newitem = new BagOfReagents(200*Utility.Random(1,5));
								newitem.Name = "a Bag of Mage Reagents";
								break;
							}
							case 2:
							{
								newitem = new BagOfReagents(120*Utility.Random(1,5));
								newitem.Name = "a Bag of Mage Reagents";
								break;
							}
							case 3:
							{
								newitem = new BagOfCommonMPResources(Utility.Random(3,5));
								newitem.Name = "a Bag of Common Masterpiece Resources";
								break;
							}
						}
						break;
						case 3:
							int num6 = Utility.Random( 4 );
						switch ( num6 )
						{
							case 0:
							{
								newitem = new BagOfReagents(90*Utility.Random(1,5));
								newitem.Name = "a Bag of Mage Reagents";
								break;
							}
							case 1:
							{
								newitem = new BagOfNecroReagents(40*Utility.Random(1,5));
								newitem.Name = "a Bag of Necromancer Reagents";
								break;
							}
							case 2:
							{
								newitem = new BagOfReagents(110*Utility.Random(1,5));
								newitem.Name = "a Bag of Mage Reagents";
								break;
							}
							case 3:
							{
								newitem = new BagOfCommonMPResources(Utility.Random(1,3));
								newitem.Name = "a Bag of Common Masterpiece Resources";
								break;
							}
						}
						break;
						case 2:
							newitem = new skilldeed();
						break;
						case 1:
						newitem = new PowderOfTranslocation(100);
						newitem.Name = "Powder of Translocation";
						break;
						case 0:
						
						newitem = new BagOfSending();
						// Random(10) matches one value out of ten, so one Bag of Sending in ten is
						// made newbied.
						if(Utility.Random(10) == 5) { newitem.LootType = Server.LootType.Newbied; }
						newitem.Name = "a Bag of Sending";
						break;
						
					}
					// If no case produced an item, a 100 gold check is given instead, so Win does
					// not receive null and return without giving anything.
					if(newitem == null) { newitem = new BankCheck(100); }
					Win( from, newitem, item, dontdelete );
				}
				else
				{
					// Neither roll succeeded, so the player loses the stake and faces the penalty
					// roll in Loose.
					Loose( from, item, dontdelete );
				}
			}
			/// <summary>
			/// Ordinary stakes use dontdelete false, so Win or Loose deletes the staked item after
			/// the spin.
			/// </summary>
			private void Gamble( Mobile from, Item item, int chancefactor )
			{
				Gamble(from, item, chancefactor, false);
			}
		}
		
		
		
		public artyroulette( Serial serial ) : base( serial )
		{
		}


		/// <summary>
		/// Writes version 0, which Deserialize reads back; there is no other saved state.
		/// </summary>
		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);
			writer.Write( 0 );
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
