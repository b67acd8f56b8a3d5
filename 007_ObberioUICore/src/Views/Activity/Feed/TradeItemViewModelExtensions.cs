/*
 * Extension methods that wire up a feed item's trade and social commands and implement them.
 * SetupActionCommands and SetupSocialCommands assign AsyncCommand instances whose handlers take a
 * TradeItemViewModel as the command parameter. Only the ILikeCommand is captured, by the More and
 * Like closures. Several handlers check IsBusy, set it while working and clear it in a finally
 * block. Each builds a parameter object from the item's fields and passes it to Show<...> for the
 * target view model. OnMoreCommand shows an action sheet built by ActionSheetOptions and
 * dispatches the chosen label back to the other handlers by comparing it with resource strings.
 */
using System;
using System.Threading.Tasks;
using MvvmHelpers.Commands;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.Order;
using Obberio.UI.Core.Views.Profile;
using Obberio.UI.Core.Views.Trade;
using Obberio.UI.Core.Views.UniversalTrade;
using Obberio.UI.Core.Views.Positions;
using TradeItemViewModel = Obberio.UI.Core.Views.UniversalTrade.TradeItemViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Obberio.Domain.DomainEntities.Interfaces;
using Obberio.Domain.DomainEntities;
using System.Collections.Generic;
using System.Linq;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    static class TradeItemViewModelExtensions
    {
        public static void SetupActionCommands(this IActionableTrade trade)
        {
            // Each handler gets the row's view model as the command's execution parameter; it does
            // not capture the trade passed to this method.
            trade.MarketCommand = new AsyncCommand<TradeItemViewModel>(vm => OnMarketCommand(vm));
            trade.EditCommand = new AsyncCommand<TradeItemViewModel>(vm => OnTradeEditCommand(vm));
            trade.CloseCommand = new AsyncCommand<TradeItemViewModel>(vm => OnTradeCloseCommand(vm));
            // Copy and Inverse share one handler and differ only in the MarketTradePageType they
            // pass.
            trade.CopyCommand = new AsyncCommand<TradeItemViewModel>(vm => OnCopyOrInverseCommand(vm, MarketTradePageType.Copy));
            trade.InverseCommand = new AsyncCommand<TradeItemViewModel>(vm => OnCopyOrInverseCommand(vm, MarketTradePageType.Inverse));
            trade.DetailCommand = new AsyncCommand<TradeItemViewModel>(vm => OnDetailCommand(vm));
        }

        public static void SetupSocialCommands(this ISocialTrade trade, ILikeCommand likeCommand)
        {
            trade.ProfileCommand = new AsyncCommand<TradeItemViewModel>(vm => OnProfileCommand(vm));
            // More and Like capture the same likeCommand instance, so liking from the action sheet
            // goes through the same ILikeCommand as the Like button.
            trade.MoreCommand = new AsyncCommand<TradeItemViewModel>(vm => OnMoreCommand(vm, likeCommand));
            trade.ShareCommand = new AsyncCommand<TradeItemViewModel>(vm => OnShareCommand(vm));
            trade.LikeCommand = new AsyncCommand<TradeItemViewModel>(vm => OnLikeCommand(vm, likeCommand));
            trade.CommentCommand = new AsyncCommand<TradeItemViewModel>(vm => OnCommentCommand(vm));
        }

        public static async Task OnProfileCommand(this TradeItemViewModel viewmodel)
        {
            // This handler also accepts a null view model and then does nothing. The busy flag
            // keeps a second tap from starting another call while one is still awaiting.
            if (viewmodel == null || viewmodel.IsBusy) return;
            viewmodel.IsBusy = true;
            try
            {
                // Returning here still runs the finally block, so IsBusy is cleared when the item
                // has no user.
                if (viewmodel.UserId == null)
                    return;

                await viewmodel.Show<ProfileViewModel>(new ProfileViewModel.NavObj { UserId = viewmodel.UserId });
            }
            finally
            {
                viewmodel.IsBusy = false;
            }
        }

        public static async Task OnTradeEditCommand(this TradeItemViewModel viewmodel)
        {
            if (viewmodel.IsBusy) return;
            viewmodel.IsBusy = true;
            try
            {
                // Positions go to EditTradeViewModel keyed by TradeId, and orders go to
                // EditOrderViewModel keyed by OrderId. Both parameter sets copy the same pricing,
                // currency and conversion fields from the item.
                if (viewmodel.IsOrder == false)
                {
                    var nav = new EditTradeViewModel.NavParameter
                    {
                        TradeId = viewmodel.Id,
                        MarketId = viewmodel.MarketId,
                        MarketName = viewmodel.MarketName,
                        BuyPrice = viewmodel.BuyPrice,
                        SellPrice = viewmodel.SellPrice,
                        PriceId = viewmodel.PriceId,
                        CurrencyCode = viewmodel.CurrencyCode,
                        BetPer = viewmodel.BetPer,
                        QuantityConversionFactor = viewmodel.QuantityConversionFactor,
                        ProductType = viewmodel.ProductType
                    };
                    await viewmodel.Show<EditTradeViewModel>(nav);
                }
                else
                {
                    var nav = new EditOrderViewModel.NavParameter
                    {
                        OrderId = viewmodel.Id,
                        MarketId = viewmodel.MarketId,
                        MarketName = viewmodel.MarketName,
                        BuyPrice = viewmodel.BuyPrice,
                        SellPrice = viewmodel.SellPrice,
                        PriceId = viewmodel.PriceId,
                        CurrencyCode = viewmodel.CurrencyCode,
                        BetPer = viewmodel.BetPer,
                        QuantityConversionFactor = viewmodel.QuantityConversionFactor,
                        ProductType = viewmodel.ProductType
                    };
                    await viewmodel.Show<EditOrderViewModel>(nav);
                }

            }
            finally
            {
                viewmodel.IsBusy = false;
            }
        }

        public static async Task OnTradeCloseCommand(this TradeItemViewModel viewmodel)
        {
            if (viewmodel.IsBusy) return;
            // Orders are passed to CancelOrderViewModel and all other items to
            // TradeCloseViewModel.
            if (viewmodel.IsOrder == true)
            {
                // An order's OpenPrice is sent as OrderPrice. A null Quantity becomes its type's
                // default through GetValueOrDefault, which is zero for a numeric type.
                var nav = new CancelOrderViewModel.NavigationParameter
                {
                    OrderId = viewmodel.Id,
                    MarketId = viewmodel.MarketId,
                    MarketName = viewmodel.MarketName,
                    Quantity = viewmodel.Quantity.GetValueOrDefault(),
                    OrderPrice = viewmodel.OpenPrice,
                    StopTriggerPrice = viewmodel.StopPrice,
                    LimitTriggerPrice = viewmodel.LimitPrice,
                    TradeDirection = viewmodel.TradeDirection,
                    CurrentPrice = viewmodel.CurrentPrice,
                    BetPer = viewmodel.BetPer
                };
                await viewmodel.Show<CancelOrderViewModel>(nav);
            }
            else
            {
                // The close parameter also carries the execution provider, current profit or loss,
                // currency, product type and conversion factor, none of which the cancel-order
                // parameter has.
                await viewmodel.Show<TradeCloseViewModel>(new TradeCloseViewModel.NavigationParameter
                {
                    ExecutionProvider = viewmodel.ExecutionProvider,
                    TradeId = viewmodel.Id,
                    MarketId = viewmodel.MarketId,
                    MarketName = viewmodel.MarketName,
                    Quantity = viewmodel.Quantity.GetValueOrDefault(),
                    CurrentProfitLoss = viewmodel.ProfitOrLoss,
                    OpenPrice = viewmodel.OpenPrice,
                    StopTriggerPrice = viewmodel.StopPrice,
                    LimitTriggerPrice = viewmodel.LimitPrice,
                    CurrencyCode = viewmodel.CurrencyCode,
                    TradeDirection = viewmodel.TradeDirection,
                    CurrentPrice = viewmodel.CurrentPrice,
                    ProductType = viewmodel.ProductType,
                    BetPer = viewmodel.BetPer,
                    QuantityConversionFactor = viewmodel.QuantityConversionFactor
                });

            }
        }

        public static async Task OnCopyOrInverseCommand(this TradeItemViewModel viewmodel, MarketTradePageType copyOrInverse)
        {
            if (viewmodel.IsBusy) return;

            try
            {
                viewmodel.IsBusy = true;

                // Only Inverse flips the direction, through ToOpposite; Copy and Default keep the
                // item's own direction.
                var tradeDirection = (copyOrInverse == MarketTradePageType.Inverse ? viewmodel.TradeDirection.ToOpposite() : viewmodel.TradeDirection);
                // The Copy fields are filled only for Copy and the Inverse fields only for
                // Inverse, so each of these types sets exactly one pair and Default sets neither.
                // OpenPrice feeds both OpenPrice and OrderPrice. The whole item is passed as
                // SourceTrade, together with a TradeSource snapshot of its displayed values.
                var nav = new MarketTradeNavParameter
                {
                    MarketId = viewmodel.MarketId,
                    MarketName = viewmodel.MarketName,
                    IsDirectionLocked = true, // copying or inversing should lock trade direction
                    OpenPrice = viewmodel.OpenPrice,
                    OrderPrice = viewmodel.OpenPrice,
                    MarketTradePageType = copyOrInverse,
                    IsOrder = viewmodel.IsOrder,
                    RequestedTradeDirection = tradeDirection,
                    CopyTradeId = copyOrInverse == MarketTradePageType.Copy ? viewmodel.Id : null,
                    CopiedExecutionProvider = copyOrInverse == MarketTradePageType.Copy ? viewmodel.ExecutionProvider : null,
                    InverseTradeId = copyOrInverse == MarketTradePageType.Inverse ? viewmodel.Id : null,
                    InversedExecutionProvider = copyOrInverse == MarketTradePageType.Inverse ? viewmodel.ExecutionProvider : null,
                    SourceTrade = viewmodel,
                    SourceUserId = viewmodel.UserId,
                    Quantity = viewmodel.Quantity,
                    StopPrice = viewmodel.StopPrice,
                    LimitPrice = viewmodel.LimitPrice,
                    TradeSource = new TradeSource
                    {
                        IsCopyOrInverse = copyOrInverse != MarketTradePageType.Default,
                        ProfitOrLoss = viewmodel.ProfitOrLoss,
                        OpenPrice = viewmodel.OpenPrice,
                        EntryPriceText = viewmodel.EntryPriceText,
                        LiveOrClosePriceText = viewmodel.LiveOrClosePriceText,
                        IsBuy = viewmodel.IsBuy,
                        IsSell = viewmodel.IsSell,
                        Quantity = viewmodel.Quantity,
                        CurrentPriceDisplay = viewmodel.CurrentPriceDisplay,
                        StopPrice = viewmodel.StopPrice,
                        LimitPrice = viewmodel.LimitPrice,
                        Status = viewmodel.Status
                    }
                };

                await viewmodel.Show<MarketTradeViewModel>(nav);
            }
            catch (Exception ex)
            {
                // Any failure while building the parameter or showing the page is logged and
                // swallowed, and the finally block still clears IsBusy.
                ex.Log();
            }
            finally
            {
                viewmodel.IsBusy = false;
            }
        }

        public static async Task OnMarketCommand(this TradeItemViewModel viewmodel)
        {
            if (viewmodel == null || viewmodel.IsBusy) return;
            viewmodel.IsBusy = true;
            try
            {
                // The current user's own items open MarketViewModel with id, name and execution
                // provider, unless Device.RuntimePlatform is "UWP". In that case they go straight
                // to MarketTradeViewModel, as other users' items do.
                if (viewmodel.IsCurrentUser)
                {
                    var offline = Device.RuntimePlatform == "UWP";
                    if (offline)
                    {
                        // The requested direction is passed but left unlocked, unlike in
                        // OnCopyOrInverseCommand, which locks it.
                        var nav = new MarketTradeNavParameter
                        {
                            MarketId = viewmodel.MarketId,
                            MarketName = viewmodel.MarketName,
                            IsDirectionLocked = false,
                            OpenPrice = viewmodel.OpenPrice,
                            OrderPrice = viewmodel.OpenPrice,
                            IsOrder = viewmodel.IsOrder,
                            RequestedTradeDirection = viewmodel.TradeDirection
                        };
                        await viewmodel.Show<MarketTradeViewModel>(nav);
                    }
                    else
                        await viewmodel.Show<MarketViewModel>(
                            new MarketViewModel.NavParameter
                            {
                                MarketId = viewmodel.MarketId,
                                MarketName = viewmodel.MarketName,
                                ExecutionProvider = viewmodel.ExecutionProvider
                            });
                }
                else
                {
                    // Other users' items get the same unlocked MarketTradeViewModel parameters as
                    // the UWP branch above.
                    var nav = new MarketTradeNavParameter
                    {
                        MarketId = viewmodel.MarketId,
                        MarketName = viewmodel.MarketName,
                        IsDirectionLocked = false,
                        OpenPrice = viewmodel.OpenPrice,
                        OrderPrice = viewmodel.OpenPrice,
                        IsOrder = viewmodel.IsOrder,
                        RequestedTradeDirection = viewmodel.TradeDirection
                    };
                    await viewmodel.Show<MarketTradeViewModel>(nav);
                }
            }
            finally
            {
                viewmodel.IsBusy = false;
            }
        }

        public static async Task OnPublishCommand(this TradeItemViewModel viewmodel)
        {
            // The cast gives both branches of the conditional a common type, because
            // PublishOrderModel and PublishTradeModel are different classes. Orders are keyed by
            // OrderId and trades by TradeId. This handler neither checks nor sets IsBusy.
            IPublishModel model = viewmodel.IsOrder ? (IPublishModel)
                new PublishOrderModel
                {
                    OrderId = viewmodel.Id,
                    ExecutionProvider=viewmodel.ExecutionProvider,
                }
                :
                new PublishTradeModel
                {
                    TradeId = viewmodel.Id,
                    ExecutionProvider = viewmodel.ExecutionProvider,
                };

            await viewmodel.Show<PublishToGroupListViewModel>(new PublishToGroupListViewModel.NavObj
            {
                Instruction = model
            });
        }

        public static async Task OnDetailCommand(this TradeItemViewModel viewmodel)
        {
            if (viewmodel.IsBusy) return;
            viewmodel.IsBusy = true;
            try
            {
                // IsOrder tells the detail page whether Id names an order or a trade.
                var nav = new TradeDetailViewModel.NavObj
                {
                    Id = viewmodel.Id,
                    IsOrder = viewmodel.IsOrder,
                    MarketName = viewmodel.MarketName,
                    ExecutionProvider = viewmodel.ExecutionProvider
                };
                await viewmodel.Show<TradeDetailViewModel>(nav);
            }
            finally
            {
                viewmodel.IsBusy = false;
            }
        }

        public static async Task OnCommentCommand(this TradeItemViewModel viewmodel)
        {

            if (viewmodel.IsBusy) return;
            viewmodel.IsBusy = true;

            try
            {
                // IsReadyToComment is always true here, whether the handler was reached from its
                // own command or from the action sheet.
                await viewmodel.Show<CommentListViewModel>(new CommentListViewModel.NavigationParameter
                {
                    TradeId = viewmodel.Id,
                    IsOrder = viewmodel.IsOrder,
                    IsReadyToComment = true,
                    ExecutionProvider = viewmodel.ExecutionProvider
                });
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so the awaiting command does not fault.
                ex.Log();
            }
            finally
            {
                viewmodel.IsBusy = false;
            }

        }

        public static async Task OnShareCommand(this TradeItemViewModel viewmodel)
        {
            // The finally block only resets IsBusy, so it is false after a share whatever it was
            // before.
            if (viewmodel.IsBusy) return;
            try
            {
                if (viewmodel.IsOrder)
                    await ShareOrder(viewmodel);
                else
                    await ShareTrade(viewmodel);
            }
            finally
            {
                viewmodel.IsBusy = false;
            }
        }

        /// <summary>
        /// Trades are shared by TradeId and orders by OrderId, through the same share view model
        /// and parameter type.
        /// </summary>
        static async Task ShareTrade(this TradeItemViewModel viewmodel)
        {

            await viewmodel.Show<Views.UniversalTrade.ShareViewModel>(new Views.UniversalTrade.ShareViewModel.NavParameter
            {
                ExecutionProvider=viewmodel.ExecutionProvider,
                TradeId =viewmodel.Id
            });
        }

        static async Task ShareOrder(this TradeItemViewModel viewmodel)
        {
            await viewmodel.Show<Views.UniversalTrade.ShareViewModel>(new Views.UniversalTrade.ShareViewModel.NavParameter
            {
                ExecutionProvider = viewmodel.ExecutionProvider,
                OrderId = viewmodel.Id,
            });
        }

        public static async Task OnLikeCommand(this TradeItemViewModel viewmodel, ILikeCommand likeTradeCommand)
        {
            viewmodel.IsBusy = true;
            try
            {
                await likeTradeCommand.Execute(viewmodel.Id, viewmodel.IsOrder, viewmodel.ExecutionProvider);
                // The count is raised locally only after Execute completes without throwing; for
                // example, 4 likes become 5. A failed like is swallowed and leaves the count
                // unchanged. Because the empty catch lets no exception escape, the reset of IsBusy
                // below is always reached.
                viewmodel.LikeCount = viewmodel.LikeCount + 1;
            }
            catch (Exception)
            {

            }
            viewmodel.IsBusy = false;
        }

        public static async Task OnMoreCommand(this TradeItemViewModel viewmodel, ILikeCommand likeCommand)
        {
            if (viewmodel.IsBusy) return;

            // The offered labels depend on ownership, closed state and whether the item is an
            // order; see ActionSheetOptions.
            String[] options = viewmodel.ActionSheetOptions();
            // The title differs for orders and trades, and no destructive button is passed.
            var action = await viewmodel.DisplayActionSheet(viewmodel.IsOrder ? Resources.GroupChatView_TradeTapped_OrderTitle : Resources.GroupChatView_TradeTapped_Title, Resources.AlertMessage_Cancel, null, options);

            if (action == Resources.AlertMessage_Cancel)
                return;

            // The chosen label is matched against resource strings. A label that matches none, or
            // a null result, falls through every branch and does nothing. Close and CancelOrder
            // both reach OnTradeCloseCommand, which branches on IsOrder itself, and each called
            // handler applies its own busy handling.
            if (action == Resources.UniversalTrade_TradeTapped_Edit)
                await OnTradeEditCommand(viewmodel);
            else if (action == Resources.UniversalTrade_TradeTapped_Close || action == Resources.UniversalTrade_TradeTapped_CancelOrder)
                await OnTradeCloseCommand(viewmodel);
            else if (action == Resources.UniversalTrade_TradeTapped_Copy)
                await OnCopyOrInverseCommand(viewmodel, MarketTradePageType.Copy);
            else if (action == Resources.UniversalTrade_TradeTapped_Inverse)
                await OnCopyOrInverseCommand(viewmodel, MarketTradePageType.Inverse);
            else if (action == Resources.UniversalTrade_TradeTapped_GoToMarket)
                await OnMarketCommand(viewmodel);
            else if (action == Resources.UniversalTrade_TradeTapped_PublishToGroup)
                await OnPublishCommand(viewmodel);
            else if (action == Resources.UniversalTrade_TradeTapped_CommentOnOrder || action == Resources.UniversalTrade_TradeTapped_CommentOnTrade || action == Resources.UniversalTrade_CommentText)
                await OnCommentCommand(viewmodel);
            else if (action == Resources.UniversalTrade_MoreTapped_Like)
                await OnLikeCommand(viewmodel, likeCommand);
            else if (action == Resources.Share_PrimaryAction)
                await OnShareCommand(viewmodel);
        }

        private static String[] ActionSheetOptions(this TradeItemViewModel viewmodel)
        {
            // Closed items offer only Like. Open items of the current user offer Edit, then Close
            // or Cancel order, Publish, Like and Share. Open items of other users offer Copy,
            // Inverse and Like.
            var buttons = (viewmodel.IsCurrentUser ?
                            viewmodel.IsClosed ?
                            new List<String> { Resources.UniversalTrade_MoreTapped_Like }
                            :
                            new List<String> {
                                    Resources.UniversalTrade_TradeTapped_Edit,
                                    viewmodel.IsOrder ? Resources.UniversalTrade_TradeTapped_CancelOrder : Resources.UniversalTrade_TradeTapped_Close,
                                    Resources.UniversalTrade_TradeTapped_PublishToGroup,
                                    Resources.UniversalTrade_MoreTapped_Like,
                                    Resources.Share_PrimaryAction
                            }
                            : viewmodel.IsClosed ?
                            new List<String>
                            {
                                    Resources.UniversalTrade_MoreTapped_Like
                            }
                            :
                            new List<String>
                            {
                                    Resources.UniversalTrade_TradeTapped_Copy,
                                    Resources.UniversalTrade_TradeTapped_Inverse,
                                    Resources.UniversalTrade_MoreTapped_Like
                            });

            // Go to market is placed first in a one-entry list and third otherwise. For example, a
            // closed item gives [GoToMarket, Like, Comment]. Another user's open trade gives
            // [Copy, Inverse, GoToMarket, Like, Comment]. The user's own open trade gives [Edit,
            // Close, GoToMarket, Publish, Like, Share, Comment].
            buttons.Insert(buttons.Count == 1 ? 0 : 2, Resources.UniversalTrade_TradeTapped_GoToMarket);
            // The comment entry is always last and uses CommentText, one of the three comment
            // labels OnMoreCommand accepts.
            buttons.Add(Resources.UniversalTrade_CommentText);
            return buttons.ToArray();
        }
    }
}
