/*
 * Draws a sun glow and a row of lens-flare sprites for a light that a slowly turning camera sweeps
 * past. While active, update turns a simulated camera a little each frame, builds its view and
 * projection, and calls UpdateOcclusion, which projects the fixed LightDirection to screen pixels
 * in lightPosition and draws a small quad there with colour writes off. DrawGlow and DrawFlares
 * draw nothing until that first pass has run; the glow sits on the light and the flares lie on the
 * line through the screen centre. Activate starts the effect and Reset stops it when the light
 * goes behind the camera or the glow passes below the screen.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Overdriven_Reloaded
{
    public class LensFlare
    {
        /// <summary>
        /// Half the on-screen glow width in pixels; DrawGlow scales the sprite to twice this.
        /// </summary>
        const float glowSize = 400;

        /// <summary>
        /// Edge length of the square query quad; Activate and Reset also reuse it as the camera's
        /// start height.
        /// </summary>
        const float querySize = 100;

        public Matrix View;
        public Matrix Projection;
        Vector2 lightPosition;
        bool lightBehindCamera;

        Texture2D glowSprite;

        BasicEffect basicEffect;

        VertexPositionColor[] queryVertices;

        bool IsActive = false;
        public bool IsOverTheBackground;

        /// <summary>
        /// Ten flares; each one's Position places it on the light-to-centre line (0 at the light, 1
        /// at the centre, above 1 past it), and the constructor loads its texture from its
        /// TextureName.
        /// </summary>
        Flare[] flares =
        {
            new Flare(-0.5f, 0.7f, new Color(50, 25, 50), "flare1"),
            new Flare(+0.3f, 0.4f, new Color(100, 255, 200), "flare1"),
            new Flare(+1.2f, 1.0f, new Color(100, 50, 50), "flare1"),
            new Flare(+1.5f, 1.5f, new Color(50, 100, 50), "flare1"),
            new Flare(-0.3f, 0.7f, new Color(200, 50, 50), "flare2"),
            new Flare(+0.6f, 0.9f, new Color(50, 100, 50), "flare2"),
            new Flare(+0.7f, 0.4f, new Color(50, 200, 200), "flare2"),
            new Flare(-0.7f, 0.7f, new Color(50, 100, 25), "flare3"),
            new Flare(+0.0f, 0.6f, new Color(25, 25, 25), "flare3"),
            new Flare(+2.0f, 1.4f, new Color(25, 50, 100), "flare3"),
        };
        Vector3 cameraPosition = new Vector3(-200,100,-300);
        Vector3 cameraFront = new Vector3(1,-0.4f,0.25f);
        float pitch;
        float turn;
        float aspectRatio;
        public Vector3 LightDirection = Vector3.Normalize(new Vector3(-1, -0.1f, 0.3f));
        Vector3 cameraRight;
        Vector3 flatFront;
        Vector3 tiltedFront;
        Matrix pitchMatrix;
        Matrix turnMatrix;
        Matrix view2;
        Matrix projection2;
        Viewport viewport = new Viewport(0, 0, 1600, 900);
        Matrix infiniteView;
        Color color = Color.White;
        Vector3 projectedPosition;

        Vector2 origin;
        float scale = 1f;
        Color tempColor = new Color(255, 255, 255, 0);

        /// <summary>
        /// Set by UpdateOcclusion only after it has stored a visible light position; both draw
        /// methods skip all work while it is false.
        /// </summary>
        bool firsPass = false;

        /// <summary>
        /// Blend state that writes no colour channels, so the query quad leaves the picture
        /// unchanged.
        /// </summary>
        static readonly BlendState ColorWriteDisable = new BlendState
        {
            ColorWriteChannels = ColorWriteChannels.None
        };

        static Vector2 flareOrigin = new Vector2(0, 0);

        /// <summary>
        /// Puts the camera back at its start pose so each activation begins the same sweep; nothing
        /// is drawn until the next UpdateOcclusion sets firsPass.
        /// </summary>
        public void Activate(bool IsOverTheBackground)
        {
            this.cameraPosition.X = -200;
            this.cameraPosition.Y = querySize;
            this.cameraPosition.Z = -300;
            cameraFront.X = 1;
            cameraFront.Y = -0.4f;
            cameraFront.Z = -0.1f;
            IsActive = true;
            firsPass = false;
            this.IsOverTheBackground = IsOverTheBackground;
        }

        public LensFlare(Game game, GraphicsDeviceManager graphics, GameManager gameManager)
        {
            // screenCenter is static, so every instance shares the value set by the last one
            // built.
            screenCenter = new Vector2(GameState.GameWidth, GameState.GameHeight) / 2;
            glowSprite = game.Content.Load<Texture2D>("Effects\\Flares\\glow");
            foreach (Flare flare in flares)
            {
                flare.Texture = game.Content.Load<Texture2D>("Effects\\Flares\\" + flare.TextureName);
            }

            basicEffect = new BasicEffect(graphics.GraphicsDevice);
            basicEffect.View = Matrix.Identity;                         //sta aici ca nu schimba pe parcurs pe acest view
            basicEffect.VertexColorEnabled = true;
            queryVertices = new VertexPositionColor[4];
            // A 100 by 100 quad centred on the origin, drawn as a two-triangle strip in
            // UpdateOcclusion.
            queryVertices[0].Position = new Vector3(-querySize/2, -querySize/2, -1);
            queryVertices[1].Position = new Vector3(+querySize/2, -querySize/2, -1);
            queryVertices[2].Position = new Vector3(-querySize/2, +querySize/2, -1);
            queryVertices[3].Position = new Vector3(+querySize/2, +querySize/2, -1);
        }

        public void update(GameTime gameTime, GraphicsDeviceManager graphics, int enemyTimerUnit, int gameWidth, int gameHeight, float camera_X)
        {
            if (IsActive)
            {
                float timeDelta = (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                // Elapsed milliseconds times 0.001 gives seconds, so the camera pitches -0.125 and
                // turns 0.1 radians per second; a 16.7 ms frame gives about -0.0021 and 0.0017.
                pitch = -0.125f * timeDelta * 0.001f;
                turn = +0.1f * timeDelta * 0.001f;

                cameraRight = Vector3.Cross(Vector3.Up, cameraFront);
                flatFront = Vector3.Cross(cameraRight, Vector3.Up);

                pitchMatrix = Matrix.CreateFromAxisAngle(cameraRight, pitch);       //matricea de rotatie pt sus jos
                turnMatrix = Matrix.CreateFromAxisAngle(Vector3.Up, turn);          //matricea de rotatie pt stanga-dreapta

                tiltedFront = Vector3.TransformNormal(cameraFront, pitchMatrix * turnMatrix);     //calculul directiei pt camera dupa rotatia pe cele 2 axe  

                if (Vector3.Dot(tiltedFront, flatFront) > 0.001f)           //sa nu se duca camera in pamant sau invers
                {
                    cameraFront = Vector3.Normalize(tiltedFront);
                }

                view2 = Matrix.CreateLookAt(cameraPosition, cameraPosition + cameraFront, Vector3.Up);      //view pt a simula camera

                aspectRatio = graphics.GraphicsDevice.Viewport.AspectRatio;

                // The projection uses a 45 degree field of view with aspect ratio 1, near plane
                // 0.1 and far plane 300.
                projection2 = Matrix.CreatePerspectiveFieldOfView(MathHelper.PiOver4, 1, 0.1f, 300.0f);
                this.View = view2;
                this.Projection = projection2;

                UpdateOcclusion(graphics, gameWidth, gameHeight);
            }
            
        }

        public void UpdateOcclusion(GraphicsDeviceManager graphics, int gameWidth, int gameHeight)
        {
            if (IsActive)
            {
                infiniteView = View;

                // Clearing the translation keeps only the camera's rotation, so the light acts as
                // infinitely far away and only its direction matters.
                infiniteView.Translation = Vector3.Zero;

                // -LightDirection points from the scene towards the light; projecting it through
                // the fixed 1600 by 900 viewport gives pixel X,Y and a depth Z.
                projectedPosition = viewport.Project(-LightDirection,
                Projection, infiniteView, Matrix.Identity);          //proiectie 3D in "2D"

                // If the position is behind the camera, the Z coordinate will be wrong.
                // To prevent lens flare from appearing behind the camera, set a flag when this
                // happens, so we can avoid drawing the glow sprite and flares in this case.        
                if (projectedPosition.Z < 0 || projectedPosition.Z > 1)
                {
                    lightBehindCamera = true;
                    return;
                }

                // Convert the projected position back into a 2D vector
                lightPosition.X = projectedPosition.X;
                lightPosition.Y = projectedPosition.Y;

                // The sun should currently be visible to the camera.
                lightBehindCamera = false;

                // These blend and depth states stay set on the device after this call returns.
                graphics.GraphicsDevice.BlendState = ColorWriteDisable;
                graphics.GraphicsDevice.DepthStencilState = DepthStencilState.DepthRead;

                // Position the query quad in front of the sun.
                basicEffect.World = Matrix.CreateTranslation(lightPosition.X, lightPosition.Y, 0);

                // Set up an orthographic projection to match normal 2D sprite coordinates.
                basicEffect.Projection = Matrix.CreateOrthographicOffCenter(0, gameWidth, gameHeight, 0, 0, 1);

                // The pass is applied after World and Projection are set so this draw uses them.
                basicEffect.CurrentTechnique.Passes[0].Apply();
                graphics.GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleStrip, queryVertices, 0, 2);
                this.firsPass = true;
            }
        }

        public void Reset()
        {
            this.cameraPosition.X = -200;
            this.cameraPosition.Y = querySize;
            this.cameraPosition.Z = -300;
            cameraFront.X = 1;
            cameraFront.Y = -0.4f;
            cameraFront.Z = -0.1f;
            IsActive = false;
            firsPass = false;
            IsOverTheBackground = false;
        }

        public void DrawGlow(SpriteBatch spriteBatch, int gameHeight)
        {
            if (IsActive && firsPass)
            {
                // If the sun is behind the camera, stop the glow and lens flare effects.
                if (lightBehindCamera)
                {
                    this.Reset();
                }

                origin.X = glowSprite.Width / 2;
                origin.Y = glowSprite.Height / 2;
                // Scales the sprite to 800 pixels wide whatever its size, e.g. a 256-pixel glow
                // texture gives 3.125.
                scale = glowSize * 2 / glowSprite.Width;

                spriteBatch.Draw(glowSprite, lightPosition, null, color, 0, origin, scale, SpriteEffects.None, 0);
                // Once the light is more than one sprite height plus 2 pixels below the bottom
                // edge, the effect is stopped.
                if (lightPosition.Y > gameHeight + glowSprite.Height+2)
                {
                    this.Reset();
                }
            }
        }

        /// <summary>
        /// Static work values, shared by all instances and overwritten on every draw.
        /// </summary>
        static Vector2 flareVector;
        static Vector2 screenCenter;
        static Vector2 flarePosition;
        static Vector4 flareColor;

        public void DrawFlares(SpriteBatch spriteBatch, int gameWidth, int gameHeight)
        {
            if (IsActive && firsPass)
            {
                // If the sun is behind the camera, stop the glow and lens flare effects.
                if (lightBehindCamera)
                {
                    this.Reset();
                }

                // Each flare sits at lightPosition + (screenCenter - lightPosition) * Position:
                // with the light at (200,100) and the centre at (800,450), Position 0.5 gives
                // (500,275) and 2.0 gives (1400,800).
                flareVector = screenCenter - lightPosition;

                foreach (Flare flare in flares)
                {
                    flarePosition = lightPosition + flareVector * flare.Position;
                    flareColor = flare.Color.ToVector4();
                    flareColor.W *= 1.0f;

                    flareOrigin.X = flare.Texture.Width / 2;
                    flareOrigin.Y = flare.Texture.Height / 2;

                    tempColor = new Color(flareColor);

                    // Flares fade near the top and bottom edges: within 255 pixels the alpha
                    // becomes the distance to that edge, e.g. Y 100 gives alpha 100.
                    if (flarePosition.Y < 255)
                        tempColor.A = (byte)(flarePosition.Y);

                    if (flarePosition.Y > gameHeight-255)
                        tempColor.A = (byte)((gameHeight) - flarePosition.Y);

                    if (tempColor.A > 255)
                        tempColor.A = (byte)255;

                    if (tempColor.A < 0)
                        tempColor.A = (byte)0;

                    // Every flare is drawn with a fixed rotation of 1 radian about its centre.
                    spriteBatch.Draw(flare.Texture, flarePosition, null, tempColor,
                                     1, flareOrigin, flare.Scale, SpriteEffects.None, 0);
                    
                }
            }
        }
    }
}
