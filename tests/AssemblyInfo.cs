// WinForms tests create forms and menus on their own thread; they run one at a time.
[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]
