using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Security.Principal;

namespace BreakingoutGame
{
    class SplashScreen
    {
        Rectangle scrsize;
        Texture2D logo;    /* Laster opp textuen */

        /// <summary>
        /// Counts Update calls, not seconds, so the phase lengths depend on the update rate. It is
        /// capped at 1000, so the checks at 50, 300 and 700 each fire only once.
        /// </summary>
        int timer = 1; /* regner ut hvor lang tid effekten skal vaøre på skjermen */


        //For å gjøre textuen klar og aktiv for menyen*****************************************

        byte opacity1 = 2; /* gjennomsiktighet for fade effekten */
        byte opacity2 = 2;

        Color mycolor = Color.White; /* starter fra hvit farge */
        Color mycolor2 = Color.BurlyWood; /* ellerr annen farge*/


        /* Aktiverer textuene og bruker Boolsk verdier */
        bool activelogo = false;
        bool activeinvt = false;
        bool deactivelogo = false;
        bool deactiveinvt = false;
        bool activemenu = false;

        string[] user_name; /* henter brukernavnet til pc'en*/
        SpriteFont fontH;



        public SplashScreen(Rectangle tempscrsize, Texture2D templogo, SpriteFont fnt)
        {
            this.logo = templogo;
            this.scrsize = tempscrsize; /* henter settingene fra framescreen på skjermen */
            fontH = fnt; /* Åpner opp fonten som jeg har definert */
            user_name = WindowsIdentity.GetCurrent().Name.Split(new char[] { '\\' }); /* henter brukernavnet */
        }
        /*total av hele Splash teksten modusen og reglene for hvor langt timeren skal kjøres*/
        public void Update()
        {
            if (timer < 1000) /* timeren stopper etter 1000 oppdateringer */
                timer++;
            if (timer == 50)
                activelogo = true;  /* aktiver telken */
            if (timer == 300)
            {
                activelogo = false;  /* deaktiverer telken */
                deactivelogo = true; /* fade effekt */
            }
            // Once the logo has faded to 0, the same opacity1 value is reused to fade the greeting
            // in.
            if (opacity1 <= 1)
            {
                deactivelogo = false; /* deaktiveringseffekt*/
                activeinvt = true; /* aktiverer invitasjonen*/
            }
            if (timer == 700)
            {
                activeinvt = false;/* deaktiverer invitasjonen*/
                deactiveinvt = true;/* hvis til invitasjonen blir deaktivert fade effekten aktiviseres */
            }
            if (opacity2 <= 1)
            {
                deactiveinvt = false; /* deaktiverer fadeeffekten til invitasjonen */
                activemenu = true; /* aktiverer menyen etter at co modus har avsluttet */
            }

            /* for å gjøre fadeeffeketen (canel panelet) jobbe logisk */

            if (opacity1 < 254 && activelogo == true)
                opacity1 += 2;
            if (opacity1 > 0 && deactivelogo == true)
                opacity1 -= 2;
            if (opacity1 < 254 && activeinvt == true)
                opacity1 += 2;
            if (opacity1 > 0 && deactiveinvt == true)
                opacity1 -= 2;
            // Reached only after the greeting has faded back to 0, which ends the sequence.
            if (opacity1 <= 0 && deactiveinvt == true)
                activemenu = true;
        }

        /*draw canel panelet */
        public void Draw(SpriteBatch spriteBatch) 
        {
            // The logo is drawn only while it fades in or out, so it stays hidden for the first 50
            // updates.
            if (activelogo == true || deactivelogo == true)
            {
                mycolor.A = opacity1;
                // Centres the logo. For a 800x600 screen and a 200x100 logo it is drawn at (300,
                // 250).
                spriteBatch.Draw(logo, new Rectangle((scrsize.Width - logo.Width) / 2, (scrsize.Height - logo.Height) / 2, logo.Width, logo.Height), mycolor);
            }
            else if (activeinvt == true || deactiveinvt == true)
            {
                string content = "Hie..." + user_name[1] + ". Welcome to Breakingout!"; /* viser content ovverfor brukernavn */
                mycolor2.A = opacity1; /* tekst */
                // Half the text width, so the line is centred horizontally. Its top edge sits at
                // mid-height.
                Vector2 length = fontH.MeasureString(content) / 2f; /* Midtstiller tekst */
                /* Lengder som definerer midten av spillet */
                spriteBatch.DrawString(fontH, content, new Vector2(scrsize.Width / 2 - length.X, scrsize.Height / 2), mycolor2); /* lage effekten i spillet */
            }
        }
            
        public bool ActiveMenu
        {
            get { return activemenu; } /* starter menyen etter avsluttet co modus*/
        }

    }
}
