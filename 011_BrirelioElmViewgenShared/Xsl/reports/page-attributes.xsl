<?xml version="1.0" encoding="UTF-8"?>
<!-- Page size and margins of the reports. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:attribute-set name="page">
    <xsl:attribute name="page-height">29.7cm</xsl:attribute>
    <xsl:attribute name="page-width">21cm</xsl:attribute>
    <xsl:attribute name="margin-top">1.5cm</xsl:attribute>
    <xsl:attribute name="margin-bottom">1cm</xsl:attribute>
    <xsl:attribute name="margin-left">2cm</xsl:attribute>
    <xsl:attribute name="margin-right">1.5cm</xsl:attribute>
  </xsl:attribute-set>
  <xsl:attribute-set name="page-body">
    <xsl:attribute name="margin-bottom">1.5cm</xsl:attribute>
    <xsl:attribute name="background-repeat">no-repeat</xsl:attribute>
    <xsl:attribute name="background-position-horizontal">center</xsl:attribute>
    <xsl:attribute name="background-position-vertical">center</xsl:attribute>
  </xsl:attribute-set>
</xsl:stylesheet>
