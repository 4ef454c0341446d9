/*
 * Carries the selected tab and the tab about to be selected to TabSelectingHandler subscribers,
 * and carries their answer back through the public Cancel field, which starts as false.
 * StepTabControl reads Cancel only after every handler has run, so setting it to true in any one
 * of them refuses the change.
 */
using System;
using System.Windows.Forms;

    /// <summary>
    /// Argumentos del evento previo al cambio de pestaña.
    /// </summary>
    public sealed class TabSelectingEventArgs : EventArgs
    {
        #region Variables privadas

        /// <summary>
        /// Pestaña seleccioada.
        /// </summary>
        private TabPage currentPage;

        /// <summary>
        /// Pestaña próxima.
        /// </summary>
        private TabPage targetPage;

        /// <summary>
        /// Determina si se ha cancelado la operación.
        /// </summary>
        public bool Cancel = false;
        #endregion

        #region Métodos públicos
        public TabSelectingEventArgs(TabPage actual, TabPage proxima)
        {
            currentPage = actual;
            targetPage = proxima;
        }

        public TabPage GetCurrentPage()
        {
            return currentPage;
        }

        public TabPage GetTargetPage()
        {
            return targetPage;
        }
        #endregion
    }

    /// <summary>
    /// Manejador del evento previo al cambio de pestaña.
    /// </summary>
    public delegate void TabSelectingHandler(object sender, TabSelectingEventArgs e);
