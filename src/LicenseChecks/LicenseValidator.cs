/*
 * Decides whether a record identified by an integer id may be acted on, and runs a fixed batch of
 * database statements. Four public check methods share one shape. Each first refuses a reserved id
 * outright. It then walks groups of HasDuplicate or HasDuplicateWithSuffix calls, each paired with
 * its own message, shows the message of the first call that returns true and returns false. It
 * returns true only when nothing matched. Which groups run depends on the shared
 * AppSession.SelectedSoftware value on SwaeoA7x5FVaEiLqbf, which is read again at every gate.
 * Three private helpers each open a connection, run one scalar count query built around the id and
 * close the inherited connection, adding a count-based test to three of the checks.
 */
using System.Runtime.CompilerServices;
using ValdaLor.Controls;
using Softwares = ValdaLor.Classes.Constants.Softwares;
using Utils = ValdaLor.Code.Utils;

namespace LicenseChecks
{
    /// <summary>
    /// Holds only static members and no state of its own, so callers never need an instance. The
    /// class is not partial and declares none of HasDuplicate, HasDuplicateWithSuffix,
    /// ExecuteScalarQuery, ExecuteNonQuery2 or the connection field, so all of them resolve through
    /// the Common.AccessDatabase base chain.
    /// </summary>
    internal class LicenseValidator : Common.AccessDatabase
    {
        /// <summary>
        /// Returns true when id a passes every check that applies to the selected software. It
        /// returns false after showing exactly one information box, for the first check that fails,
        /// so callers should not add a message of their own on false. Every lookup here passes text
        /// 84910 as its second argument together with the id, and a true result blocks the id.
        /// Worked example: with Order selected, only the reserved-id test, the first lookup, the
        /// broad Inventory/Factor/Order block, the Order-only lookup and the final lookup run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckModulePermission(int a)
        {
            // Id 1 is refused before any database lookup. In this method it is the only id
            // rejected without a query. CheckCompanyAccess reserves 0 instead.
            if (a == 1)
            {
                // Every rejection in this class uses text 2208 as the caption, an OK button and
                // the information icon; only the body text changes from check to check.
                MessageBoxFa.Show(StringTable.StringTable.GetText(84784), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            // This lookup runs for every software selection. Its first text is the same text
            // CheckLoanAndAccountPermission passes as the second argument of almost all of its
            // lookups.
            if (HasDuplicate(StringTable.StringTable.GetText(84894), StringTable.StringTable.GetText(84910), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(84922), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            // The negated chain of inequalities is a membership test: the block runs for
            // Accounting or AccountingPlus, or for AS through the trailing OR. To add a product,
            // add another != term inside the parentheses, not after the || AS.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(85014), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(85028), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Membership set: Accounting, AccountingPlus, Inventory, Factor, Asset, Taxpayer,
            // Order, or AS. This is the widest gate in the method, so most selections reach this
            // lookup.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Inventory && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Factor && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Asset && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Taxpayer && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Order) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                // This text pair and message are checked again in the Bourse/Coin block further
                // down. Bourse and Coin are not members of this gate, so no selection runs the
                // pair twice.
                if (HasDuplicate(StringTable.StringTable.GetText(85124), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(85142), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: Accounting, AccountingPlus, Finance, Loan, Check, or AS. The two lookups inside
            // run in order, and the second runs only if the first returned false.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Finance && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Loan && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Check) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                // The first text here is the one CheckCompanyAccess passes as the second argument
                // of every lookup it makes.
                if (HasDuplicate(StringTable.StringTable.GetText(78180), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(85236), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                // The Coin-only branch further down repeats this text pair but shows a different
                // message.
                if (HasDuplicate(StringTable.StringTable.GetText(85330), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(85350), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: Finance, Accounting, AccountingPlus, or AS. These are the same members as the
            // gate CheckLoanAndAccountPermission places around HasLinkedFinanceRecords.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Finance && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(85472), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(85490), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: Accounting, AccountingPlus, Factor, Asset, Taxpayer, or AS. These five lookups
            // match, text for text and in the same order, the first block of
            // CheckLoanAndAccountPermission; only the second text differs. A change here usually
            // needs the same change there.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Factor && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Asset && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Taxpayer) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(78170), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(85608), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                // This call and the next pass the same first and second texts and differ only in
                // the fourth argument. The id is therefore tested twice against one pair, once per
                // suffix text, and each test has its own message.
                if (HasDuplicateWithSuffix(StringTable.StringTable.GetText(78192), StringTable.StringTable.GetText(84910), a, StringTable.StringTable.GetText(85716)))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(85768), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicateWithSuffix(StringTable.StringTable.GetText(78192), StringTable.StringTable.GetText(84910), a, StringTable.StringTable.GetText(85876)))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(85926), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                // This runs only after both suffix variants above have returned false.
                if (HasDuplicate(StringTable.StringTable.GetText(86042), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(86058), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86184), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(86196), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: Accounting, AccountingPlus, Finance, Loan, or AS. The six lookups run in a
            // fixed order and the first hit decides which message the user sees. Reordering them
            // changes the reported reason, not whether the id is refused.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Finance && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Loan) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(78204), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(86322), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78214), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(86420), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86518), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(86538), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86642), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(86658), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86756), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(86768), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86866), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(86884), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: Accounting, AccountingPlus, Check, or AS. CheckCompanyAccess runs the same two
            // lookups but in the reverse order.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Check) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(86982), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(87004), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(87110), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(87130), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: AccountingPlus, Inventory, or AS. Unlike most gates here, plain Accounting is
            // not a member, so an Accounting selection skips all eight lookups below.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Inventory) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(87236), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(87250), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(87354), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(87366), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(87470), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(87486), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(87608), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(87626), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(87748), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(87766), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(87886), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(87904), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(88012), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(88030), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(88138), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(88164), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Order only. AS does not enter this block, even though it enters almost every other
            // gate in the method.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Order)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(88270), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(88284), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Bourse and Coin share the next five lookups, and each then gets one more of its own.
            // None of the earlier gates includes Bourse or Coin, so for these two selections this
            // block holds every lookup after the first one.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Bourse || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Coin)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(85124), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(85142), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78170), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(88380), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78192), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(88474), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78204), StringTable.StringTable.GetText(84910), a))
                {
                    // This lookup runs after the shared lookups above have all returned false.
                    MessageBoxFa.Show(StringTable.StringTable.GetText(86884), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78214), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(88568), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                // Bourse-only step. It runs only when the five shared lookups above all passed.
                if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Bourse)
                {
                    if (HasDuplicate(StringTable.StringTable.GetText(88664), StringTable.StringTable.GetText(84910), a))
                    {
                        MessageBoxFa.Show(StringTable.StringTable.GetText(88680), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        return false;
                    }
                }
                // Coin-only step. It reuses the first text of the second Finance/Loan/Check lookup
                // but shows a Coin-specific message.
                if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Coin)
                {
                    if (HasDuplicate(StringTable.StringTable.GetText(85330), StringTable.StringTable.GetText(84910), a))
                    {
                        MessageBoxFa.Show(StringTable.StringTable.GetText(88776), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        return false;
                    }
                }
            }
            // Loan or AS. Loan reaches this lookup but not the AS-only block that follows.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Loan || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(88874), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(88898), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // AS only. AS is the only selection that reaches both this block and the Loan/AS block
            // above.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(88990), StringTable.StringTable.GetText(84910), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(89002), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // This lookup has no gate, so every selection that got past all earlier applicable
            // checks runs it last.
            if (HasDuplicate(StringTable.StringTable.GetText(89100), StringTable.StringTable.GetText(84910), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(89120), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            // Reached only when every applicable lookup returned false and no message was shown.
            return true;
        }
        /// <summary>
        /// Follows the same first-failure pattern as CheckModulePermission. Here, though, every
        /// lookup passes the id under text 84894 instead of 84910, except the Order-only one, and
        /// the finance gate calls HasLinkedFinanceRecords instead of a lookup pair. The reserved-id
        /// rule is narrower: id 1 is refused only when the selection is not Loan. Worked example:
        /// with Check selected and id 1, the method refuses at once; with id 9, only the
        /// Accounting/AccountingPlus/Check block runs, which makes two lookups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckLoanAndAccountPermission(int a)
        {
            // The negated equality means the inner test runs for every selection except Loan.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Loan))
            {
                // This message text is shared with the id-0 rejection in CheckCompanyAccess and
                // the id-1 rejection in CheckAccessRights.
                if (a == 1)
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(89220), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: Accounting, AccountingPlus, Factor, Asset, Taxpayer, or AS. It mirrors the
            // matching block of CheckModulePermission, with the second text swapped.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Factor && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Asset && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Taxpayer) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(78170), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(89316), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                // The suffix pair repeats the shape used in CheckModulePermission: same texts,
                // with only the fourth argument differing between this call and the next.
                if (HasDuplicateWithSuffix(StringTable.StringTable.GetText(78192), StringTable.StringTable.GetText(84894), a, StringTable.StringTable.GetText(85716)))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(89420), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicateWithSuffix(StringTable.StringTable.GetText(78192), StringTable.StringTable.GetText(84894), a, StringTable.StringTable.GetText(85876)))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(89524), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86042), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(89636), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86184), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(89758), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: Accounting, AccountingPlus, Finance, Loan, or AS. Under Loan, id 1 reaches
            // these lookups because the reserved-id refusal above skips Loan.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Finance && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Loan) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(78204), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(89880), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78214), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(89974), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86518), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(90068), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86642), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(90168), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86756), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(90262), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86866), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(90356), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: Accounting, AccountingPlus, Check, or AS.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Check) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(86982), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(90450), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(87110), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(90552), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: Finance, Accounting, AccountingPlus, or AS. Here a count query replaces a
            // lookup pair. It opens and closes its own connection, so only these selections pay
            // for the extra round trip.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Finance && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasLinkedFinanceRecords(a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(90654), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: AccountingPlus, Inventory, or AS. This block makes four lookups, where the
            // matching block in CheckModulePermission makes eight.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Inventory) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(87236), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(90768), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(87354), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(90868), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(87470), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(90968), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(87608), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(91086), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Order only. This is the one lookup in the method whose second text is 91204 rather
            // than 84894.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Order)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(88270), StringTable.StringTable.GetText(91204), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(91224), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Bourse or Coin run four shared lookups, then Bourse runs one more. There is no
            // Coin-only step here, so Coin finishes once the shared four pass.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Bourse || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Coin)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(78170), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(91316), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78192), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(91406), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78204), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(90356), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78214), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(91496), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Bourse)
                {
                    if (HasDuplicate(StringTable.StringTable.GetText(88664), StringTable.StringTable.GetText(84894), a))
                    {
                        MessageBoxFa.Show(StringTable.StringTable.GetText(91588), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        return false;
                    }
                }
            }
            // Loan or AS.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Loan || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(88874), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(91680), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // AS only.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(88990), StringTable.StringTable.GetText(84894), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(91768), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Unlike CheckModulePermission, this method has no lookup that runs for every
            // selection, so true can come from only the reserved-id test and the gates the
            // selection belongs to.
            return true;
        }
        /// <summary>
        /// Reports whether a single scalar count for id a is above zero. The query text joins two
        /// string-table fragments, with the id's decimal text appended after each. For example, a =
        /// 42 gives fragment one, then "42", then fragment two, then "42". Because the id is an
        /// int, it adds only digits and an optional minus sign to the query. The only caller is the
        /// Finance/Accounting gate of CheckLoanAndAccountPermission.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasLinkedFinanceRecords(int a)
        {
            int c = 0;
            // The connection is opened through Utils before the query. The matching close below
            // goes through the inherited connection field.
            Utils.OpenConnection();
            string d = StringTable.StringTable.GetText(91862) + a.ToString() + StringTable.StringTable.GetText(92006) + a.ToString();
            // The returned object is unboxed directly to int, so the query's scalar must be a
            // boxed Int32. Any other boxed type throws InvalidCastException, and null throws
            // NullReferenceException.
            c = (int)ExecuteScalarQuery(d);
            // The close happens after the scalar is read and before the count is tested, so a
            // normal return never leaves this helper's query open.
            connection.Close();
            // Any positive count, even 1, blocks the id, and a count of 0 lets it pass. The branch
            // is equivalent to returning c > 0.
            if (c > 0) return true;
            else return false;
        }
        /// <summary>
        /// Follows the same first-failure pattern, with every lookup passing the id under text
        /// 78180 and one gate using HasLinkedCompanyRecords. Id 0 is refused for every selection,
        /// and Bourse or Coin also refuse id 1 before any lookup. Worked example: Loan with id 7
        /// runs the six-lookup Finance/Loan block, skips the Check block, then runs
        /// HasLinkedCompanyRecords. If all of them return false, the method returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckCompanyAccess(int a)
        {
            // Id 0 is rejected for every selection here, whereas the other checks reserve id 1.
            if (a == 0)
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(89220), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            // Set: Accounting, AccountingPlus, Finance, Loan, or AS.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Finance && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Loan) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(78204), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(92042), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78214), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(92138), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                // The first text here is the one every Bourse-only branch in this class uses. In
                // this method it also runs for the Finance/Loan group.
                if (HasDuplicate(StringTable.StringTable.GetText(88664), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(92234), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(92328), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(92340), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86756), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(92434), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86866), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(92530), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: Accounting, AccountingPlus, Check, or AS. These two lookups run in the reverse
            // order from the other methods, so if both would hit, a different message appears.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Check) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasDuplicate(StringTable.StringTable.GetText(87110), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(92626), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(86982), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(92730), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Set: Accounting, AccountingPlus, Finance, Check, Loan, or AS. This is the widest
            // gate in the method, and it is the only caller of HasLinkedCompanyRecords.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Finance && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Check && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Loan) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                if (HasLinkedCompanyRecords(a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(92834), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            // Bourse or Coin. None of the gates above includes them, so their first check is the
            // id-1 refusal below.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Bourse || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Coin)
            {
                // Within this method, id 1 is refused only for Bourse and Coin; id 0 was already
                // refused for everyone.
                if (a == 1)
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(89220), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78170), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(92954), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78192), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(93048), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78204), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(93142), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (HasDuplicate(StringTable.StringTable.GetText(78214), StringTable.StringTable.GetText(78180), a))
                {
                    MessageBoxFa.Show(StringTable.StringTable.GetText(93240), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                // The Bourse-only step runs after the four shared lookups have passed; Coin has no
                // extra step here.
                if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Bourse)
                {
                    if (HasDuplicate(StringTable.StringTable.GetText(88664), StringTable.StringTable.GetText(78180), a))
                    {
                        MessageBoxFa.Show(StringTable.StringTable.GetText(93336), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        return false;
                    }
                }
            }
            // Reached when the reserved ids were avoided and every applicable lookup and count
            // returned false.
            return true;
        }
        /// <summary>
        /// Has the same shape as HasLinkedFinanceRecords, with different fragments: open, one
        /// scalar count with the id's decimal text placed after each of two fragments, close, then
        /// test for a positive count. Its only caller has already refused id 0, so it never sees 0
        /// from there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasLinkedCompanyRecords(int a)
        {
            int c = 0;
            Utils.OpenConnection();
            // For example, a = 15 produces fragment one, then "15", then fragment two, then "15".
            string d = StringTable.StringTable.GetText(93432) + a.ToString() + StringTable.StringTable.GetText(93576) + a.ToString();
            // The scalar must unbox to int, as in the finance helper.
            c = (int)ExecuteScalarQuery(d);
            connection.Close();
            // A positive count blocks the id and zero lets it pass.
            if (c > 0) return true;
            else return false;
        }
        /// <summary>
        /// Runs a fixed sequence of statements through ExecuteNonQuery2 and returns nothing, so
        /// callers get no signal of what was applied. Two statements always run first, then exactly
        /// one of an AS statement and a non-AS statement, then up to three gated ones, then four
        /// that always run. Worked example: Loan runs the two leading statements, the non-AS one,
        /// the Loan/AS one and the trailing four, eight in all. AS runs ten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeModules()
        {
            // These two run before any software test, for every selection.
            ExecuteNonQuery2(StringTable.StringTable.GetText(93608));
            ExecuteNonQuery2(StringTable.StringTable.GetText(93694));
            // Exactly one branch runs: the first for AS, the second for every other selection.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                ExecuteNonQuery2(StringTable.StringTable.GetText(93776));
            }
            else
            {
                ExecuteNonQuery2(StringTable.StringTable.GetText(93882));
            }
            // Set: Accounting, AccountingPlus, or AS.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                ExecuteNonQuery2(StringTable.StringTable.GetText(93988));
            }
            // Set: Factor, Asset, Accounting, AccountingPlus, Order, or AS.
            if (!(SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Factor && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Asset && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Accounting && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.AccountingPlus && SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware != Softwares.Order) || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                ExecuteNonQuery2(StringTable.StringTable.GetText(94034));
            }
            // Loan or AS. Together with the two gates above, this is how AS ends up running every
            // gated statement.
            if (SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.Loan || SwaeoA7x5FVaEiLqbf.AppSession.SelectedSoftware == Softwares.AS)
            {
                ExecuteNonQuery2(StringTable.StringTable.GetText(94076));
            }
            // The trailing four run for every selection, after the gated statements. An exception
            // from any earlier call leaves the method before they run.
            ExecuteNonQuery2(StringTable.StringTable.GetText(94120));
            ExecuteNonQuery2(StringTable.StringTable.GetText(94164));
            ExecuteNonQuery2(StringTable.StringTable.GetText(94216));
            ExecuteNonQuery2(StringTable.StringTable.GetText(94264));
        }
        /// <summary>
        /// None of these steps depends on SelectedSoftware. Every selection runs the same id-1
        /// refusal, four lookups, one count query and two more lookups, in that order, stopping at
        /// the first hit. Most lookups pass text 94368 as the second argument. Worked example: for
        /// id 3, if only the last lookup matches, six queries run before the message appears.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckAccessRights(int a)
        {
            if (a == 1)
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(89220), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            // The first three lookups share second text 94368 and differ only in their first text
            // and message.
            if (HasDuplicate(StringTable.StringTable.GetText(94342), StringTable.StringTable.GetText(94368), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(94382), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            if (HasDuplicate(StringTable.StringTable.GetText(94486), StringTable.StringTable.GetText(94368), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(94510), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            if (HasDuplicate(StringTable.StringTable.GetText(94614), StringTable.StringTable.GetText(94368), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(94642), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            // This is the only lookup here with a different second text. That text is the one
            // CheckModulePermission passes first in its broad Inventory/Factor/Order block.
            if (HasDuplicate(StringTable.StringTable.GetText(94764), StringTable.StringTable.GetText(85124), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(94794), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            // The count query sits between the lookups, so its message appears only when the four
            // lookups before it passed.
            if (HasLinkedAccessRecords(a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(94916), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            // This lookup and the next show the same message, so a refusal does not tell the user
            // which of the two matched. The first text here also appears in
            // CheckModulePermission's AccountingPlus/Inventory block.
            if (HasDuplicate(StringTable.StringTable.GetText(88138), StringTable.StringTable.GetText(94368), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(95024), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            if (HasDuplicate(StringTable.StringTable.GetText(95120), StringTable.StringTable.GetText(94368), a))
            {
                MessageBoxFa.Show(StringTable.StringTable.GetText(95024), StringTable.StringTable.GetText(2208), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            // Reached when id 1 was avoided and all six lookups and the count returned false.
            return true;
        }
        /// <summary>
        /// Has the same shape as the other two count helpers, with its own fragments: open, one
        /// scalar count with the id's decimal text after each fragment, close, then test for a
        /// positive count. Its only caller has already refused id 1, so it never sees 1 from there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasLinkedAccessRecords(int a)
        {
            int c = 0;
            Utils.OpenConnection();
            // For example, a = 8 produces fragment one, then "8", then fragment two, then "8".
            string d = StringTable.StringTable.GetText(95158) + a.ToString() + StringTable.StringTable.GetText(95300) + a.ToString();
            // The scalar must unbox to int, or the cast throws before the close below.
            c = (int)ExecuteScalarQuery(d);
            connection.Close();
            // A positive count blocks the id and zero lets it pass.
            if (c > 0) return true;
            else return false;
        }
    }
}
