# Signs in to Azure. -login Y signs in again; N signs in only when there is no context yet.
# Leaves $exception (bool) and $exceptionMessage ("OK" on success) for the caller.
param([string]$login = "N")
$global:exception = $false
$global:exceptionMessage = "OK"
try {
    if ($login -eq "Y" -or -not (Get-AzContext)) {
        Connect-AzAccount -ErrorAction Stop | Out-Null
    }
}
catch {
    $global:exception = $true
    $global:exceptionMessage = $_.Exception.Message
}
