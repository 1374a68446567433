/*
 * Builds one particle geometry with three ring emitters that all get the same settings. It passes
 * that geometry and a new globe control to the fire-and-smoke settings page. The form is sized to
 * the page and run as the application's only window.
 */
using GeoScene.Globe;
using GeoScene.Data;

using System;
using System.Drawing;
using System.Windows.Forms;
//烟火页面示例：三环烟火粒子与地球控件交给烟火页面


namespace WorldGIS
{
    static class FireSmokePageExample
    {
        /// <summary>
        /// Windows Forms and the common dialogs need a single-threaded apartment on the UI thread,
        /// and this attribute on Main gives it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 三个环状发射器，第0个为主环
            GSOGeoParticle particle = new GSOGeoParticle();
            for (int i = 0; i < 3; i++)
            {
                GSORingParticleEmitter ring = new GSORingParticleEmitter();
                ring.SetSizeFix(20, 20);
                ring.LifeFix = 2;
                ring.EmitPerSec = 60;
                ring.OuterRadius = 30;
                ring.ColorRndStart = Color.Orange;
                ring.ColorRndEnd = Color.Gray;
                particle.AddEmitter(ring);
            }

            CtrlFireSmokePage page = new CtrlFireSmokePage(particle, new GSOGlobeControl());
            Form form = new Form();
            form.Text = "烟火设置";
            form.ClientSize = page.Size;
            form.Controls.Add(page);
            // Blocks until the form is closed, then Main returns and the process ends.
            Application.Run(form);
        }
    }
}
