/*
 * Declares the navigation surface for the menu screen. Its methods show the screen and jump to a
 * profile, route, backpack, store item, chat, search, settings or other page. They also pop flows
 * and history, and open, detach or reattach the watch menu. Many Show methods take flags for
 * pushing to or clearing history, resetting a tab or forcing the screen visible. The read-only
 * properties expose the watch state, whether back is possible, two route configs, the current uri
 * and the browser model.
 */
using LANTARO.Data;
using LANTARO.Navigation;
using UnityEngine;

public interface INavigationService
{
    void ShowScreenAndGoToProfile(int playerId, bool pushToHistory = true, bool showDetails = false, bool forceShow = false);

    bool PopFlow();

    void PopAllFlows();

    void ResetWatchToHome();

    void CloseScreenAndPopFlows();

    void EnsureCurrentFlow();

    void ToggleWatchSize();

    void ShowScreenAndGoToRoute(Route route, bool clearHistory, bool forceShow = true);

    void ShowScreenAndGoToBackpack(bool resetTab);

    void ShowScreenAndGoToEventsBrowser();

    void ShowScreenAndGoToCreateMenu(bool showScreen = true);

    void ShowScreenAndGoToHighestPriorityChallengesPage();

    void ShowScreenAndGoToReportPlayer(ReportTarget reportTarget, string targetId);

    void ShowScreenAndGotoOutfit(int playerId, bool pushToHistory = true);

    void ShowScreenAndGoToStoreClothing(int itemId, bool pushToHistory = true);

    void ShowScreenAndGoToNotifications(bool clearHistory);

    void ShowScreenAndGoToParty(bool showScreen = true);

    void ShowScreenAndGotoPortfolio(int playerId, bool addToHistory = true);

    void ShowScreenAndGoToPlayMenuSearch(string query, NavigationOptions options, bool pushToHistory, bool autoSubmit = false);

    void ShowScreenAndGoToSettings(bool resetTab);

    void AuthorityDetachWatchMenu();

    void AuthorityOpenWatchMenuDetached(bool instant = false);

    /// <summary>
    /// This overload places the detached menu at an explicit position and rotation, with a single
    /// uniform scale value.
    /// </summary>
    void AuthorityOpenWatchMenuDetached(Vector3 position, Quaternion rotation, float scale, bool instant);

    void AuthorityReattachWatchMenu();

    void GoToChat(long chatId, ChatTarget target, bool pushToHistory = true, bool focusInput = true);

    /// <summary>
    /// Same as the overload above, but without the chat id.
    /// </summary>
    void GoToChat(ChatTarget target, bool pushToHistory = true, bool focusInput = true);

    bool IsNotEventDetailsOrSetup(LANTARO.Navigation.Uri uri);

    bool ClearHistoryForActiveTab();

    bool ApplyLANTAROTabHistoryOverOldUIScreen();

    bool IsWatchMenuOpen { get; }

    bool IsWatchDetached { get; }

    bool CanGoBack { get; }

    RoutesConfig MainRoutes { get; }

    RoutesConfig AlternateRoutes { get; }

    LANTARO.Navigation.Uri CurrentUri { get; }

    BrowserModel BrowserState { get; }
}
