using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Formularele folosesc același fir de UI sub Mono, deci testele nu rulează în paralel
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeQUIZ.Tests
{
    /// <summary>
    /// Sub Mono, MessageBox.Show rulează un formular modal: un Timer îl găsește în
    /// Application.OpenForms, îi păstrează textul și îl închide.
    /// </summary>
    class Mesaje : IDisposable
    {
        public List<string> Texte = new List<string>();
        private List<Form> inchise = new List<Form>();
        private Timer timer = new Timer { Interval = 50 };

        public Mesaje(Action laMesaj = null)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null || inchise.Contains(form))
                        continue;
                    inchise.Add(form);
                    Texte.Add((string)text.GetValue(form));
                    laMesaj?.Invoke();
                    form.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        /// <summary>
        /// Citește un câmp privat al unui formular.
        /// </summary>
        public static T Camp<T>(object obiect, string nume)
        {
            return (T)obiect.GetType().GetField(nume, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obiect);
        }
    }
}
