/*
 * Runs three bulk updates over every inventory record in article-number order: clearing the
 * inventory flag, setting an inventory date, or setting the inventory quantity to zero. Each
 * update can be limited by whether the record's flag is set. Each method walks one Inventory model
 * with AdkNavFirst and AdkNavNext, reads the current record's Flag and article number, and writes
 * through static Inventory methods keyed by that number. Per-record failures are logged and
 * counted without stopping the walk, and a single summary exception follows the last record. All
 * three methods share the static LastPosition counter and reset it when they start.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using log4net;
using System;
using System.ComponentModel;
using System.Reflection;

namespace BeltaVex.Helpers
{
    public class InventoryHelper
    {
        /// <summary>
        /// Log entries are filed under the InventoryHelper type, found through reflection on the
        /// declaring type.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds how many records the current or most recent run has reached, counting from 1; with
        /// 250 records, a finished run leaves 250. Because it is static, every call and every
        /// thread shares the same value.
        /// </summary>
        public static int LastPosition { get; set; }

        #region Clear Flags

        /// <summary>
        /// Options for ClearFlags; the Description attributes carry the display text for each
        /// choice.
        /// </summary>
        public class ClearFlagsOptions
        {
            public enum SelectionMode
            {
                [Description("Alla")]
                All,
                [Description("Där inventeringsflaggan är satt")]
                WhereFlagIsSet
            }

            public SelectionMode Selection { get; set; }
        }

        public static void ClearFlags(ClearFlagsOptions clearFlagsOptions)
        {
            LastPosition = 0;
            int failed = 0;
            using (BELNOLIO.Adk.Models.Inventory inventory = new BELNOLIO.Adk.Models.Inventory())
            {
                inventory.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.BY_ARIICLE_NO;

                bool hasMore = inventory.AdkNavFirst();

                while (hasMore)
                {
                    // Incremented before the update, so a record whose update fails still counts
                    // as reached.
                    LastPosition++;
                    try
                    {
                        // Only WhereFlagIsSet filters; any other value, including All, clears the
                        // flag on every record.
                        if (clearFlagsOptions.Selection == ClearFlagsOptions.SelectionMode.WhereFlagIsSet)
                        {
                            if (inventory.Flag)
                            {
                                BELNOLIO.Adk.Models.Inventory.SetInventoryFlag(inventory.Article_number, false);
                            }
                        }
                        else
                        {
                            BELNOLIO.Adk.Models.Inventory.SetInventoryFlag(inventory.Article_number, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The article number is logged with the exception and the loop continues.
                        // For example, 3 failures among 100 records still visit all 100, leave
                        // LastPosition at 100 and end with failed = 3.
                        logger.Error("ClearFlags: " + inventory.Article_number + ", ", ex);
                        failed++;
                    }

                    // Navigation sits outside the try, so an error while moving to the next record
                    // is not counted and ends the run immediately.
                    hasMore = inventory.AdkNavNext(1);
                }
            }

            // Raised after the using block has released the model. The caller learns only that
            // some records failed; which ones appears only in the log.
            if (failed > 0)
                throw new Exception("There were errors, check the log");
        }
        #endregion

        #region Set Inventory date

        /// <summary>
        /// Options for SetInventoryDate: the selection rule plus the date to write to each chosen
        /// record.
        /// </summary>
        public class SetInventoryDateOptions
        {
            public enum SelectionMode
            {
                [Description("Alla")]
                All,
                [Description("Där inventeringsflaggan är satt")]
                WhereFlagIsSet
            }

            public SelectionMode Selection { get; set; }
            public DateTime Date { get; set; }
        }

        public static void SetInventoryDate(SetInventoryDateOptions options)
        {
            LastPosition = 0;
            using (BELNOLIO.Adk.Models.Inventory inventory = new BELNOLIO.Adk.Models.Inventory())
            {
                inventory.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.BY_ARIICLE_NO;
                int failed = 0;

                bool hasMore = inventory.AdkNavFirst();

                while (hasMore)
                {
                    try
                    {
                        LastPosition++;
                        // As in ClearFlags, only WhereFlagIsSet filters, and any other value
                        // writes Date to every record.
                        if (options.Selection == SetInventoryDateOptions.SelectionMode.WhereFlagIsSet)
                        {
                            if (inventory.Flag)
                            {
                                BELNOLIO.Adk.Models.Inventory.SetInventoryDate(inventory.Article_number, options.Date);
                            }
                        }
                        else
                        {
                            BELNOLIO.Adk.Models.Inventory.SetInventoryDate(inventory.Article_number, options.Date);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("SetInventoryDate: " + inventory.Article_number + ", ", ex);
                        failed++;
                    }

                    hasMore = inventory.AdkNavNext(1);
                }

                // Here the summary exception is thrown inside the using block, and the model is
                // still disposed as the exception leaves it.
                if (failed > 0)
                    throw new Exception("There were errors, check the log");
            }
        }
        #endregion

        #region Clear Inventory quantity

        /// <summary>
        /// Options for ClearInventoryQuantity, the only operation that also offers
        /// WhereFlagIsNotSet.
        /// </summary>
        public class ClearInventoryQuantityOptions
        {
            public enum SelectionMode
            {
                [Description("Alla")]
                All,
                [Description("Där inventeringsflaggan är satt")]
                WhereFlagIsSet,
                [Description("Där inventeringsflaggan INTE är satt")]
                WhereFlagIsNotSet
            }

            public SelectionMode Selection { get; set; }
        }

        public static void ClearInventoryQuantity(ClearInventoryQuantityOptions options)
        {
            LastPosition = 0;
            using (BELNOLIO.Adk.Models.Inventory inventory = new BELNOLIO.Adk.Models.Inventory())
            {
                inventory.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.BY_ARIICLE_NO;
                bool hasMore = inventory.AdkNavFirst();
                int failed = 0;
                while (hasMore)
                {
                    LastPosition++;
                    try
                    {
                        // A three-way choice: flagged records only, unflagged records only, or
                        // every record when All is chosen. The quantity written is 0 in each case.
                        if (options.Selection == ClearInventoryQuantityOptions.SelectionMode.WhereFlagIsSet)
                        {
                            if (inventory.Flag)
                            {
                                BELNOLIO.Adk.Models.Inventory.SetInventoryQuantity(inventory.Article_number, 0);
                            }
                        }
                        else if (options.Selection == ClearInventoryQuantityOptions.SelectionMode.WhereFlagIsNotSet)
                        {
                            if (!inventory.Flag)
                            {
                                BELNOLIO.Adk.Models.Inventory.SetInventoryQuantity(inventory.Article_number, 0);
                            }
                        }
                        else
                        {
                            BELNOLIO.Adk.Models.Inventory.SetInventoryQuantity(inventory.Article_number, 0);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("ClearInventoryQuantity: " + inventory.Article_number + ", ", ex);
                        failed++;
                    }

                    hasMore = inventory.AdkNavNext(1);
                }

                // With no failures the method returns normally; otherwise a single exception
                // reports the whole run.
                if (failed > 0)
                    throw new Exception("There were errors, check the log");
            }
        }


        #endregion
    }
}
