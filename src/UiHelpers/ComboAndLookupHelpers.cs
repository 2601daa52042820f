/*
 * Helpers for Windows Forms combo boxes and for finding entities by ID in an IEntity array. Each
 * Fill method rebuilds a combo box's items from a list and tries to keep the current selection: it
 * reads the selected ID or text before clearing, adds the new items, then reselects the last item
 * that matches. EnsureConnectionOpen and CloseConnectionIfOpened work as a pair on the shared
 * AccessDatabase connection, and the flag returned by the first tells the second whether to close.
 * The remaining methods build display text for dates and periods from the string table.
 */
namespace UiHelpers {
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Windows.Forms;
    using System.Linq;
    using ValdaLor.Classes;
    using ValdaLor.Code;
    using ValdaLor.Controls;
    using System.Runtime.CompilerServices;
    using System;
    internal class ComboAndLookupHelpers {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatDateWithWeekday(DateTime date) {
            return Utils.DisplayData.DateLanguage == 1 ? date.ToString(StringTable.StringTable.GetText(217944)) : date.ToString(StringTable.StringTable.GetText(29712)) + StringTable.StringTable.GetText(3554) + PersianDateUtilities.DateFormatter.FormatPersianDateSlash(date);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPeriodName(int period) {
            switch (period) {
                case 1: {
                    return StringTable.StringTable.GetText(402176);
                }
                case 2: {
                    return StringTable.StringTable.GetText(402188);
                }
                case 3: {
                    return StringTable.StringTable.GetText(402200);
                }
                case 4: {
                    return StringTable.StringTable.GetText(402208);
                }
                default: {
                    return "";
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEntity FindEntityById(int id, IEntity[] entities) {
            ComboAndLookupHelpers.IdMatcher matcher = new ComboAndLookupHelpers.IdMatcher();
            matcher.TargetId = id;
            return System.Linq.Enumerable.FirstOrDefault<IEntity>((IEnumerable<IEntity>)entities, new Func<IEntity, bool>(matcher.MatchesTargetId));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int IndexOfEntityId(int id, IEntity[] entities) {
            for (int index = 0; index < entities.Length; index++) {
                if (entities[index].ID == id) {
                    return index;
                }
            }
            return -1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EnsureConnectionOpen() {
            bool opened = !(((DbConnection)Common.AccessDatabase.connection).State == System.Data.ConnectionState.Open);
            if (opened) {
                Utils.OpenConnection();
            }
            return opened;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CloseConnectionIfOpened(bool opened) {
            if (opened) {
                ((DbConnection)Common.AccessDatabase.connection).Close();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillInheritableCompletionToolStrip<T>(List<T> items, ref InheritableEasyCompletionToolStripComboBox comboBox) {
            // This is read before Clear because clearing drops SelectedItem. The value -1000
            // stands for no selection, so an item with ID -1000 would then be chosen.
            int selectedId = comboBox.SelectedItem != null ? ((IEntity)comboBox.SelectedItem).ID : -1000;
            int selectedIndex = -1;
            comboBox.Items.Clear();
            foreach (T item in items) {
                IEntity entity = (IEntity)item;
                comboBox.Items.Add(new Entity(entity.ID, entity.ToString()));
                if (entity.ID == selectedId) {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillCompletionToolStrip<T>(List<T> items, ref EasyCompletionToolStripComboBox comboBox) {
            int selectedId = comboBox.SelectedItem != null ? ((IEntity)comboBox.SelectedItem).ID : -1000;
            int selectedIndex = -1;
            comboBox.Items.Clear();
            foreach (T item in items) {
                IEntity entity = (IEntity)item;
                comboBox.Items.Add(new Entity(entity.ID, entity.ToString()));
                if (entity.ID == selectedId) {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillToolStrip<T>(List<T> items, ref ToolStripComboBox comboBox) {
            int selectedId = comboBox.SelectedItem != null ? ((IEntity)comboBox.SelectedItem).ID : -1000;
            int selectedIndex = -1;
            comboBox.Items.Clear();
            foreach (T item in items) {
                IEntity entity = (IEntity)item;
                comboBox.Items.Add(new Entity(entity.ID, entity.ToString()));
                if (entity.ID == selectedId) {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillCompletionComboBox<T>(List<T> items, ref EasyCompletionComboBox comboBox) {
            int selectedId = comboBox.SelectedItem != null ? ((IEntity)comboBox.SelectedItem).ID : -1000;
            int selectedIndex = -1;
            comboBox.Items.Clear();
            foreach (T item in items) {
                IEntity entity = (IEntity)item;
                comboBox.Items.Add(new Entity(entity.ID, entity.ToString()));
                if (entity.ID == selectedId) {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            ((ListControl)comboBox).SelectedIndex = selectedIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillComboBox<T>(List<T> items, ref ComboBox comboBox) {
            int selectedId = comboBox.SelectedItem != null ? ((IEntity)comboBox.SelectedItem).ID : -1000;
            int selectedIndex = -1;
            comboBox.Items.Clear();
            foreach (T item in items) {
                IEntity entity = (IEntity)item;
                comboBox.Items.Add(new Entity(entity.ID, entity.ToString()));
                if (entity.ID == selectedId) {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillStringsInheritableCompletionToolStrip(List<string> items, ref InheritableEasyCompletionToolStripComboBox comboBox) {
            string selectedText = comboBox.SelectedItem != null ? comboBox.SelectedItem.ToString() : "";
            int selectedIndex = -1;
            comboBox.Items.Clear();
            foreach (string item in items) {
                comboBox.Items.Add(item);
                if (item == selectedText) {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillStringsComboBox(List<string> items, ref ComboBox comboBox) {
            string selectedText = comboBox.SelectedItem != null ? comboBox.SelectedItem.ToString() : "";
            int selectedIndex = -1;
            comboBox.Items.Clear();
            foreach (string item in items) {
                comboBox.Items.Add(item);
                if (item == selectedText) {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Holds the id captured by FindEntityById so that MatchesTargetId can serve as the Func
        /// predicate. Each call creates a new instance, so calls never share TargetId.
        /// </summary>
        private sealed class IdMatcher {
            public int TargetId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesTargetId(IEntity entity) => entity.ID == TargetId;
        }

    }
}
