/*
 * Shows a recipe scroll's requirements and the viewer's success chance in a window whose height
 * grows with the longest requirement list, then hands the button choice back to the recipe. The
 * constructor reads the recipe's skill and resource lists and its GetCraftChance. OnResponse calls
 * the recipe's OnCraft for OK and OnCancel for anything else.
 */
using System;
using Server;
using Server.Network;
using Server.Gumps;
using Server.Items;

namespace Server.Gumps
{
  	public class CraftableArtyGump : Gump
  	{
        /// <summary>
        /// TextEntry1 takes the value 0. That is also the ID reported when the window closes
        /// without a button press, so it falls into the cancel path.
        /// </summary>
        public enum Buttons 
        {
            TextEntry1,
            ok = 1,
            cancel = 2
        }

        /// <summary>
        /// Vertical pixels per requirement row. Every row and everything below the list shifts down
        /// by this value times the row count.
        /// </summary>
        static int spacing = 20;
        
        Mobile m_from;
        Items.BaseRecipe m_recipe;
        
        public CraftableArtyGump( Mobile from, Items.BaseRecipe recipe ) : base( 40, 40 )
        {
        	m_from = from;
        	m_recipe = recipe;
        	
        	// listcount is the length of the longest of the three lists, so each column gets one
        	// row per entry. For example, 2 skills, 1 common and 0 rare resources give 2 rows, a
        	// background 234+40=274 high, and rows at y 210 and 230.
        	int listcount = m_recipe.RequiredSkills.Count;
        	
        	if( m_recipe.RareResources.Count > listcount )
        		listcount = m_recipe.RareResources.Count;

        	if( m_recipe.CommonResources.Count > listcount )
        		listcount = m_recipe.CommonResources.Count;
            

            this.Closable = true;
            this.Disposable = true;
            this.Dragable = true;
            this.Resizable = false;

            this.AddPage(0);
            
			this.AddBackground( 70, 49, 650, 234 + (spacing * listcount), 9300 );
			
            // The item picture is drawn only when a prototype already exists.
            if( recipe.Prototype != null )
				this.AddItem( 85, 76, recipe.Prototype.ItemID, recipe.Prototype.Hue );
			else
				recipe.GenPrototype();

	         // The prototype is deleted here whether it already existed or was just generated, so
	         // the recipe holds none once the window is built.
	         recipe.DelPrototype();
            
            this.AddLabel( 226, 75, 0, m_recipe.artyname );
            // GetCraftChance returns a value from 0 to 1, shown as a percentage rounded to two
            // places; for example, 0.4567 shows as 45.67%.
            this.AddLabel( 494, 75, 0, string.Format( "Your success Chance: {0}%", ( Math.Round( m_recipe.GetCraftChance( from ) * 100, 2 ) ) ) );
            this.AddLabel( 92, 169, 0, "Skill Requirements" );
            this.AddLabel( 251, 169, 0, "Regular Resource Requirements" );
            this.AddLabel( 494, 169, 0, "Rare Resource Requirements" );
            this.AddImageTiled( 115, 188, 552, 13, 58 );
            this.AddLabel( 94, 117, 0, "This is a recipe scroll which will allow you to craft a special item if you meet the following" );
            this.AddLabel( 94, 137, 0, "requirements.  The rare resources are not as likely to be lost if you fail." );
            this.AddImage( 85, 188, 57 );
            this.AddImage( 667, 188, 59 );
			this.AddImageTiled( 115, 58, 552, 13, 58 );
            this.AddImage( 85, 58, 57 );
            this.AddImage( 667, 58, 59 );
            
            // Shorter lists leave their column blank for the trailing rows.
            for( int q = 0; q < listcount; q++ )
            {
		        if( m_recipe.RequiredSkills.Count > q )
		        	this.AddLabel( 92, 210 + (spacing*q), 0, m_recipe.RequiredSkills[q].Make2String() );
		        
		        if( m_recipe.CommonResources.Count > q )
		        	this.AddLabel( 251, 210 + (spacing*q), 0, m_recipe.CommonResources[q].Make2String() );
		        
		        if( m_recipe.RareResources.Count > q )
		        	this.AddLabel( 494, 210 + (spacing*q), 0, m_recipe.RareResources[q].Make2String() );
            }
            
            this.AddImageTiled( 115, 219 + (spacing * listcount), 552, 13, 58 );
            this.AddImage( 667, 219 + (spacing * listcount), 59 );
            this.AddImage( 85, 219 + (spacing * listcount), 57 );
            this.AddButton( 313, 242 + (spacing * listcount), 247, 248, (int)Buttons.ok, GumpButtonType.Reply, 0 );
            this.AddButton( 405, 242 + (spacing * listcount), 242, 241, (int)Buttons.cancel, GumpButtonType.Reply, 0 );
			this.AddImage( 54, 23, 10600 );
			this.AddImage( 49, 278 + (spacing * listcount), 10600 );
			this.AddImage( 662, 23, 10602 );
			this.AddImageTiled( 124, 24, 594, 29, 10601 );
			this.AddImageTiled( 88, 278 + (spacing * listcount), 603, 29, 10601 );
			this.AddImage( 661, 278 + (spacing * listcount), 10602 );
        }
        
        public override void OnResponse( NetState state, RelayInfo info )
        {
  			// Any other ID, including a close without a button, counts as a cancel, which also
  			// clears the recipe's open flag.
  			if( info.ButtonID == (int)Buttons.ok )
			{
				m_recipe.OnCraft( m_from );
			}
  			else
  			{
  				m_recipe.OnCancel( m_from );
  			}
        }
	}
}
