-- Lua main script: RUOPEnterLogin runs it once the resource update has finished.
-- It holds the game-init functions that the C# side calls by name.
U1GameInit = U1GameInit or {}

-- The device benchmark's result (WELLANOPerformTestUtil), kept for the quality settings.
function U1GameInit.AutoSetQuality(score)
    U1GameInit.deviceScore = score
end

-- Called by the crash window when Lua handles crash reports itself.
function U1GameInit.ShowCrashReport()
    U1GameInit.crashReportShown = true
end

U1GameInit.started = true
print("U1/U1Main: the Lua main script runs")
