<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in wiring (stubs/Win32): copies an app config and adds to it the dllmaps that send the
     Windows DLL names the code imports to libWin32.so. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output indent="yes" />
  <xsl:template match="@*|node()">
    <xsl:copy><xsl:apply-templates select="@*|node()" /></xsl:copy>
  </xsl:template>
  <xsl:template match="/configuration">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
      <dllmap dll="i:user32" target="libWin32.so" />
      <dllmap dll="i:user32.dll" target="libWin32.so" />
      <dllmap dll="i:kernel32.dll" target="libWin32.so" />
      <dllmap dll="i:shell32.dll" target="libWin32.so" />
      <dllmap dll="i:msvcrt.dll" target="libWin32.so" />
    </xsl:copy>
  </xsl:template>
</xsl:stylesheet>
