' Создаёт на рабочем столе ярлык подключения "Интернет GarlaTra" (набор номера через rasphone).
' Сохранён в кодировке Windows-1251, в которой cscript читает сценарии.
Set WshShell = CreateObject("WScript.Shell")
Set Link = WshShell.CreateShortcut(WshShell.SpecialFolders("Desktop") & "\Интернет GarlaTra.lnk")
Link.TargetPath = WshShell.ExpandEnvironmentStrings("%windir%\System32\rasphone.exe")
Link.Arguments = "-d ""Интернет GarlaTra"""
Link.Description = "Подключение к сети Интернет"
Link.Save
