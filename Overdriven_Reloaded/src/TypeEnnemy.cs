using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven_Reloaded
{
    /// <summary>
    /// The kinds OccludersAndEnemies.SetType knows. Unless noted, a value is the ChoseEnemyType
    /// case that uses the name, which is also its texture index and WorldScript code.
    /// </summary>
    public enum TypeEnnemy
    {
        Barriere = 75,
        Chargeur = 35,
        Chargeur2 = 36,
        ChasseVert = 24,
        ChasseVolant = 5,
        ChasseVolantBis = 9,
        ChasseurApied = 2,
        ChasseurApiedExplo = 37,
        ChasseurApiedT2 = 38,
        Choc = 49,
        Counter = 20,
        Cube1 = 33,
        Cube2 = 34,
        DestructPacer = 25,
        DestructPacerImmobile = 26,
        Ennemi25 = 27,
        Ennemi28 = 30,
        Ennemi37 = 43,
        Ennemi38 = 44,
        Ennemi39 = 45,
        Ennemi40 = 46,
        Ennemi43 = 51,
        Ennemi44 = 52,
        Ennemi45 = 54,
        Ennemi49 = 90, // case 57 loads no texture
        Ennemi50 = 58,
        Ennemi51 = 87,
        Ennemi52 = 88,
        Ennemi8 = 10,
        Ennemi9 = 11,
        Ennemi90 = 47,
        Ennemi91 = 48,
        EtoileBarriereJaune = 80,
        EtoileBarriereRouge = 79,
        EtoileRampante = 28,
        Etoile_Immobile = 29,
        ExecuteurPublic = 3,
        ExecuteurPublicBis = 89, // ChoseEnemyType case 42 says //89
        ExploseurInt = 40,
        FireWarden = 21,
        Flechette = 4,
        FlechetteDonneuse = 32, // texture 34 is ENMY15, the L twin of Tank
        FlechetteDonneuseBis = 88, // ChoseEnemyType case 41 says //88
        L_Oeil_de_Mordor = 6,
        LaserWarden = 13,
        Le_Patron = 50,
        Loulou = 7,
        MEGA_WALL = 57, // destructible blocks; the frame shows the damage
        MEGA_WALLBlue = 92, // asteroids
        MEGA_WALLGray = 321, // Lazer02
        MEGA_WALLGreen = 160, // LazerCanon01
        MEGA_WALLRed = 320, // Lazer01
        MEGA_WALLYellow = 161, // LazerCanon02
        MechantBlock = 56,
        MechantBlockDiriDierE = 60, // trigger wall (button door)
        Minotaure = 39,
        Mort1 = 315,
        Mort2 = 316, // octopuses
        MortarWarden = 16,
        SwapWarden = 23,
        THE_WORMHOLE = 12,
        Tank = 31,
        Taupe = 1,
        TombWarden = 18,
        Topor = 17,
        Toporet = 187,
        Toporo = 188,
        TourelleSpirale = 14,
        TowikWarden = 22,
        Turret = 15,
        Volant1 = 63,
        Volant2 = 64,
        Volant3 = 76,
        Volant4 = 77,
        Volant5 = 78,
        Volant6 = 201, // gears: textures 97 to 106
        Volant7 = 202,
        Volant8 = 203,
        Volant9 = 204,
        Volant10 = 205,
        Volant11 = 206,
        Volant12 = 207,
        Volant13 = 208,
        Volant14 = 209,
        Volant15 = 210,
        VolantPartisant = 8,
        WallDarker = 55,
        WallDarkerBlack = 66,
        WallDarkerBlue = 93, // asteroid 7
        WallDarkerBrown = 67,
        WallDarkerGray = 91, // case 60 loads no texture
        WallDarkerGreen = 61,
        WallDarkerOrange = 68,
        WallDarkerPink = 65,
        WallDarkerPurple = 89,
        WallDarkerRed = 59,
        WallDarkerYellow = 62,
        WallLighter = 53,
        WallLighterBlack = 83,
        WallLighterBlue = 82,
        WallLighterBrown = 73,
        WallLighterGray = 70,
        WallLighterGreen = 71,
        WallLighterOrange = 74,
        WallLighterPink = 84,
        WallLighterPurple = 81,
        WallLighterRed = 69,
        WallLighterYellow = 72,
        WallWarden = 19,
        tourelleRotation = 302, // puzzle blocks: colour 1 blue .. 4 yellow, solid ones 311+
        tourelleRotation2 = 301,
        tourelleRotation3 = 303,
        tourelleRotation4 = 304,
        tourelleRotation5 = 311,
        tourelleRotation6 = 312,
        tourelleRotation7 = 313,
        tourelleRotation8 = 314,
    }
}
