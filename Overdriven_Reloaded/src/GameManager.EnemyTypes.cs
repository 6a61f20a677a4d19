#if __MonoCS__
// Pour utiliser la langue francaise.
using Overdriven_Strings;
#endif
using Overdriven_Reloaded;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Steamworks;

#if !__MonoCS__


#endif
using Nuclex.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Overdriven_Reloaded
{
    public partial class GameManager
    {
        #region Chose Ennemies Type
        public void ChoseEnemyType(int x, int GivenTexture)
        {
            switch (GivenTexture)
            {
                // ChasserAPied
                case 2:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.ChasseurApied);
                        break;
                    }
                // Taupes 1
                case 1:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Taupe);
                        break;
                    }
                //Exploseur
                case 3:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.ExecuteurPublic);
                        break;
                    }
                //Flechette
                case 4:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Flechette);
                        break;
                    }
                //ChasserVolant
                case 5:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.ChasseVolant);
                        break;
                    }
                //Turret
                case 6:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.L_Oeil_de_Mordor);
                        break;
                    }


                //Loulou Canon
                case 7:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Loulou);
                        break;
                    }
                //VolantPartisan
                case 8:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.VolantPartisant);
                        break; 
                    }
                //VolantWarden
                case 9:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.ChasseVolantBis);           
                        break;
                    }
                case 10:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi8);
                        break;
                    }
                case 11:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi9);
                        break;
                    }
                //Trou de Ver
                case 12:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.THE_WORMHOLE);
                        break;
                    }
                //LaserWarden
                case 13:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.LaserWarden);
                        break;
                    }
                //TourelleSpirale
                case 14:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.TourelleSpirale);
                        break;
                    }
                //TourelleCurieuse
                case 15:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Turret);
                        break;
                    }
                //MortarWarden
                case 16:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MortarWarden);
                        break;
                    }
                //ToporWarden
                case 17:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Topor);
                        break;
                    }
                //TombWarden
                case 18:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.TombWarden);
                        break;
                    }
                //WallWarden
                case 19:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallWarden);
                        break;
                    }
                // Crouter
                case 20:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Counter);
                        break;
                    }
                //FireWarden
                case 21:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.FireWarden);
                        break;
                    }
                //TowikWarden
                case 22:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.TowikWarden);
                        break;
                    }
                //SwapWarden
                case 23:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.SwapWarden);
                        break;
                    }
                //EnemySpawner
                case 24:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.ChasseVert);
                        break;
                    }
                //BouletWarden
                case 25:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.DestructPacer);
                        break;
                    }
                //BouletWarden (Immobile)
                case 26:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.DestructPacerImmobile);
                        break;
                    }
                case 27:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi25);
                        break;
                    }
                //Etoile Rampante
                case 28:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.EtoileRampante);
                        break;
                    }
                case 289:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi25);
                        occludersAndEnemies[x].IsFocusing = false;
                        occludersAndEnemies[x].IsTanguy = true;
                        occludersAndEnemies[x].Trajectoire = 1;
                        occludersAndEnemies[x].Life = 100;
                        break;
                    }
                case 290:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.EtoileRampante);
                        occludersAndEnemies[x].IsFocusing = false;
                        occludersAndEnemies[x].IsTanguy = true;
                        occludersAndEnemies[x].Trajectoire = 1;
                        occludersAndEnemies[x].Life = 100;
                        break;
                    }
                //Etoile Rampante (Immobile)
                case 29:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Etoile_Immobile);
                        break;
                    }
                case 30:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi28);
                        break;
                    }
                //Tank
                case 31:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Tank);
                        break;
                    }

                //Flechette Donneuse
                case 34:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.FlechetteDonneuse);
                        break;
                    }
                //Chargeur (Orange, jaune et rouge)
                case 35:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Chargeur);
                        break;
                    }
                //Chargeur 2 (Orange, jaune et rouge)
                case 36:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Chargeur2);
                        break;
                    }
                case 37:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.ChasseurApiedExplo);
                        break;
                    }
                case 38:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.ChasseurApiedT2);
                        break;
                    }
                //ChasserApied Bis (Rouge)
                case 85:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.ChasseurApiedT2);
                        break;
                    }
                //ChasserApiedBis (Violet)
                case 86:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.ChasseurApiedExplo);
                        break;
                    }
                //Minotaure (Jaune (Anciennement rose))
                case 39:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Minotaure);
                        break;
                    }
                // ExploseurBis Violet
                case 40:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.ExploseurInt);
                        break;
                    }
                // FlechetteDonneuse2 (Jaune)
                case 41:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.FlechetteDonneuseBis);//88
                        break;
                    }
                // ExploseurBis2 (Jaune)
                case 42:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.ExecuteurPublicBis);//89
                        break;
                    }
                case 43:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi37);
                        break;
                    }
                case 44:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi38);
                        break;
                    }
                case 45:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi39);
                        break;
                    }
                case 46:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi40);
                        break;
                    }
                case 47:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi90);
                        break;
                    }
                case 48:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi91);
                        break;
                    }
                 // Le Choqueur

                case 49:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Choc);
                        break;
                    }
                // Le Boss 
                case 50:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Le_Patron);
                        break;
                    }
                case 51:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi43);
                        break;
                    }
                case 52:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi44);
                        break;
                    }
                case 54:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi45);
                        break;
                    }
                case 57:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi49);
                        break;
                    }
                case 58:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi50);
                        break;
                    }
                case 87:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi51);
                        break;
                    }
                case 88:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Ennemi52);
                        break;
                    }
                // Les Cubes 
                case 109:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Cube1);
                        break;
                    }
                case 110:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Cube2);
                        break;
                    }
                case 111:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock); 
                        break;
                    }
                case 112:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 113:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 114:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 115:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 130:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 129:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 126:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 157:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 131:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 198:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 195:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 196:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 197:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock); 
                        break;
                    }
                case 194:
                    {

                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }

                case 132:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 133:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 134:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 135:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 137:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                //Wall
                case 138:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 139:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 140:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 141:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 142:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                    //Block
                case 239:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 143:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 144:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 145:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 146:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }

                case 205:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                //Wall
                case 201:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 202:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 203:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 200:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 206:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 207:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 208:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 209:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }

                case 204:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALL);
                        break;
                    }
                //Wall
                case 225:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 221:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 222:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 223:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 220:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 226:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 227:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 228:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 229:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 224:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALL);
                        break;
                    }

                case 234:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 231:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 232:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 233:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 230:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 235:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 236:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 237:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 238:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                //Wall
                case 275:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 272:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 273:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 274:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 271:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 276:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 277:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 278:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 279:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                //Wall
                case 215:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 211:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 212:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 213:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 210:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 216:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 217:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 218:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 219:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 214:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALL);
                        break;
                    }

                case 147:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 148:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 149:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 150:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 151:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                //Wall
                case 244:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 267:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 266:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 265:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 264:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 245:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 246:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 247:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 248:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 260:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].IsTile = false;           
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 261:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].IsTile = false;              
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 262:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].IsTile = false;                  
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 263:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 268:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 269:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].Timed = true;
                        break;
                    }
                case 270:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = false;
                        occludersAndEnemies[x].IsTile = false;                     
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 251:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 254:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 255:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 256:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 257:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 258:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 259:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 252:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 250:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 253:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 249:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 294:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 297:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 298:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 299:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 300:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 301:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 302:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 295:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 293:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 296:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }
                case 292:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        occludersAndEnemies[x].ToTiles = true;
                        break;
                    }

                //Spéciel TriggerWalls

                //Les Blocks Tieso
                case 240:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[118]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;                       
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlockDiriDierE);
                        break;
                    }
                case 241:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[119]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;                   
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlockDiriDierE);
                        break;
                    }
                case 242:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[120]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;              
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlockDiriDierE);
                        break;
                    }
                case 243:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[121]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;                 
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlockDiriDierE);
                        break;
                    }
                //Les premiers blocks TrueDurable                 
                case 118:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;           
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 119:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;                
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 120:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;                    
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 121:
                    {
                        occludersAndEnemies[x].setSpecOccluderTexture(EnemiesTextures[GivenTexture]);
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsASpecOccluder = true;
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;                    
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MechantBlock);
                        break;
                    }
                case 136:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALL);
                        break;
                    }

                //Wall Speciaux a emettre occluder

                case 199:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALL);
                        break;
                    }
                case 127:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALL);
                        break;
                    }
                case 128:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALL);
                        break;
                    }
                case 116:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallLighter);
                        break;
                    }
                case 117:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallDarker);
                        break;
                    }
                case 122:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALLRed);
                        break;
                    }
                case 123:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALLGray);
                        break;
                    }
                case 124:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALLGreen);
                        break;
                    }
                case 125:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALLYellow);
                        break;
                    }
                case 90:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALLBlue);
                        break;
                    }
                case 91:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALLBlue);
                        break;
                    }
                case 92:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALLBlue);
                        break;
                    }
                case 93:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALLBlue);
                        break;
                    }
                case 94:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALLBlue);
                        break;
                    }
                case 95:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.MEGA_WALLBlue);
                        break;
                    }

                case 59:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallDarkerRed);
                        break;
                    }
                case 60:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallDarkerGray);
                        break;
                    }
                case 61:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallDarkerGreen);
                        break;
                    }
                case 62:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallDarkerYellow);
                        break;
                    }   
                case 96:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallDarkerBlue);
                        break;
                    }
                case 89:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallDarkerPurple);
                        break;
                    }
                case 65:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallDarkerPink);
                        break;
                    }
                case 66:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallDarkerBlack);
                        break;
                    }
                case 67:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallDarkerBrown);
                        break;
                    }
                case 68:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallDarkerOrange);
                        break;
                    }
                case 69:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallLighterRed);
                        break;
                    }
                case 70:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallLighterGray);
                        break;
                    }
                case 71:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallLighterGreen);
                        break;
                    }
                case 72:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallLighterYellow);
                        break;
                    }
                case 82:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallLighterBlue);

                        break;
                    }
                case 81:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallLighterPurple);
                        break;
                    }
                case 84:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallLighterPink);
                        break;
                    }
                case 83:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallLighterBlack);
                        break;
                    }
                case 73:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallLighterBrown);
                        break;
                    }
                case 74:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.WallLighterOrange);
                        break;
                    }
                case 75:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Barriere);
                        break;
                    }
                //Etoile Rampante avec Barriere Rouge
                case 79:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.EtoileBarriereRouge);
                        break;
                    }
                //Etoile Rampante avec Barriere Jaune
                case 80:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.EtoileBarriereJaune);
                        break;
                    }
                //Toporet
                case 107:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Toporet);
                        break;
                    }
                //Toporo
                case 108:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Toporo);
                        break;
                    }
                // Volant
                case 63:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant1);
                        break;
                    }
                // Volant2 (Rouge Esprit)
                case 64:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant2);
                        break;
                    }
                // Volant3 (Gris)
                case 76:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant3);
                        break;
                    }
                // Volant4 (Jaune)
                case 77:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant4);
                        break;
                    }
                // Volant5 (Rouge)
                case 78:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant5);
                        break;
                    }
                // Volant6 (Violet)
                case 97:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant6);
                        break;
                    }
                // Volant7 (Rose)
                case 98:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant7);
                        break;
                    }
                // Volant8 (Noire)
                case 99:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant8);
                        break;
                    }
                // Volant9 (Marré)
                case 100:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant9);
                        break;
                    }
                // Volant10 (Orange)
                case 101:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant10);
                        break;
                    }
                // Volant11 (Rouge)
                case 102:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant11);
                        break;
                    }
                // Volant12 (Gris)
                case 103:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant12);
                        break;
                    }
                // Volant13 (Jaune)
                case 104:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant13);
                        break;
                    }
                // Volant14 (Rouge esprit) // Centreur
                case 105:
                    {
                        occludersAndEnemies[x].Y = -512;
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant14);
                        break;
                    }
                // Volant15 (Rouge esprit) // Centreur
                case 106:
                    {
                        occludersAndEnemies[x].Y = -512;
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Volant15);
                        break;
                    }
                // Grenade Droite 
                case 153:
                    {
                        occludersAndEnemies[x].texture=EnemiesTextures[153];
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.tourelleRotation2);
                        break;
                    }
                // Grenade Gauche
                case 152:
                    {
                        occludersAndEnemies[x].texture=EnemiesTextures[152];
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.tourelleRotation);
                        break;
                    }
                // Quie Droite 
                case 154:
                    {
                        occludersAndEnemies[x].texture=EnemiesTextures[154];
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.tourelleRotation3);
                        break;
                    }
                // Quie Gauche
                case 155:
                    {
                        occludersAndEnemies[x].texture=EnemiesTextures[155];
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.tourelleRotation4);
                        break;
                    }
                // Balle Droite 
                case 159:
                    {
                        occludersAndEnemies[x].texture=EnemiesTextures[159];
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.tourelleRotation5);
                        break;
                    }
                // Balle Gauche
                case 158:
                    {
                        occludersAndEnemies[x].texture=EnemiesTextures[158];
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.tourelleRotation6);
                        break;
                    }
                // Laser Droite 
                case 160:
                    {
                        occludersAndEnemies[x].texture=EnemiesTextures[160];
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.tourelleRotation7);
                        break;
                    }
                // Laser Gauche
                case 161:
                    {
                        occludersAndEnemies[x].texture=EnemiesTextures[161];
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.tourelleRotation8);
                        break;
                    }
                // Canon (Mort1)
                case 179:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort1);
                    break;
                }

                // Canon (Mort1 YS)
                case 180:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort1);
                    break;
                }

                // Canon (Mort1 Gris)
                case 181:
                    {
                        occludersAndEnemies[x].ChoseEnemyColor();
                        occludersAndEnemies[x].IsTile = false;
                        occludersAndEnemies[x].IsEnemy = true;
                        occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort1);
                        break;
                    }

                // Canon (Mort1 Violet)
                case 182:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }

                // Canon (Mort1 Rose)
                case 183:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }

                // Canon (Mort1 Noir)
                case 184:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }

                // Canon (Mort1 Marré)
                case 185:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }

                // Canon (Mort1 Orange)
                case 186:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }

                // Canon (Mort1 Rouge)
                case 187:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }

                // Canon (Mort1 Bleue)
                case 188:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }

                // Canon (Mort1 +1)
                case 189:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }

                // Canon (Mort1 -1)
                case 190:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }

                // Canon (Mort1 Jaune +Vert)
                case 191:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }

                // Canon (Mort1 Jaune -Vert)
                case 192:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }

                // Canon (Mort1 Rouge +Jaune)
                case 193:
                {
                    occludersAndEnemies[x].ChoseEnemyColor();
                    occludersAndEnemies[x].IsTile = false;
                    occludersAndEnemies[x].IsEnemy = true;
                    occludersAndEnemies[x].SetType((int)TypeEnnemy.Mort2);
                    break;
                }
            }

            // Si le mode Facile est Activé, divise les Pv par dix.
            if (EnemiesAreDeLaFriture && occludersAndEnemies[x].IsEnemy && !occludersAndEnemies[x].IsTile && !occludersAndEnemies[x].IsOccluder)
            {
                occludersAndEnemies[x].Life = occludersAndEnemies[x].Life / 10;
                

            }
        }
        #endregion
    }
}
