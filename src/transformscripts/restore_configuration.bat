@echo off
rem Restores captured settings: restore_configuration.bat network global user directory snmp 2factor
setlocal
cd /d "%~dp0"
if "%~1"=="" (
  echo Usage: restore_configuration.bat [network] [global] [user] [directory] [snmp] [2factor]
  exit /b 1
)
set RC=0
:nextarg
if "%~1"=="" goto done
set PART=
if /i "%~1"=="network" set PART=Network
if /i "%~1"=="global" set PART=Global
if /i "%~1"=="user" set PART=User
if /i "%~1"=="directory" set PART=Directory
if /i "%~1"=="snmp" set PART=snmp
if /i "%~1"=="2factor" set PART=2factor
if not defined PART (
  echo Unknown part: %~1
  set RC=1
  goto skip
)
echo Restoring %~1 settings...
torrito -f Restore_%PART%_Settings.xml -l Restore_%PART%_Log.xml
if %ERRORLEVEL% neq 0 set RC=1
if exist Restore_%PART%_Log.xml del Restore_%PART%_Log.xml
:skip
shift
goto nextarg
:done
exit /b %RC%
