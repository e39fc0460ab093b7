using UnityEngine;

// Manager of a flat collection of FrontEndPages
public class FEPageManager
{
    private FEPage[] _pages;
    private int _currentPageIndex;
    private int _pageCount;
 
    // Constructor which creates an (empty) sheet of the given size
    public FEPageManager( int pageCount )
    {
        _pageCount= pageCount;
        _pages = new FEPage[ pageCount ];
        // -1 means no page is current, and GetPage returns null for it.
        _currentPageIndex= -1;
    }

 
    // Store a page at a specific index
    public void AddPage(int pageIndex, FEPage page)
    {
        _pages[pageIndex]= page;
    }
 
    // Transtion to the (supplied) specific page
    public void GotoPage(int pageIndex)
    {
        // Check if we're already on that page
        if (pageIndex == _currentPageIndex)
            return;
        // Defocus the current page
        FEPage page = GetCurrentPage();
        // On the first GotoPage there is no current page to defocus.
        if (page != null)
            page.OnDefocus();
        // Focus the new page
        _currentPageIndex= pageIndex;
        // The target index must already hold a page from AddPage, since OnFocus is called without
        // a null check.
        page= GetCurrentPage();
        page.OnFocus();
    }

    public void OnPostRender()
    {
        // Draw the contents of the current page
        FEPage page = GetCurrentPage();
        if (page == null)
            return;
        page.OnDrawGUI();
    }
    public void OnUpdate(){
        // Update the contents of the current page
        FEPage page = GetCurrentPage();
        if (page == null)
            return;
        page.OnUpdate();
    }
    private FEPage GetCurrentPage()
    {
        return GetPage(_currentPageIndex);
    }
    private FEPage GetPage(int pageIndex)
    {
        if (pageIndex == -1)
            return null;

        return _pages[pageIndex];
    }
}
